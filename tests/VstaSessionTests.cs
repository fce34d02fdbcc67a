/*
 * Keeps the single VSTA session that the test collection shares, and tests the hookup's lifecycle.
 * The fixture constructor first stores what seven IVSTAConnect calls return before StartVSTA, then
 * starts VSTA over the wrapped static Host in the temp folder; one test later checks the stored
 * values instead of making the calls again. Field reads private instance fields of the current
 * VSTAHookup by name, which the tests use to inspect the process, context, provider and
 * application. One test stops the session, clears the singleton and starts a new one, so tests
 * that run after it see a fresh hookup over the same Host.
 */
using System;
using System.AddIn.Contract.Automation;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;
using Microsoft.VisualStudio.Tools.Applications;
using Microsoft.VisualStudio.Tools.Applications.Contract;
using Microsoft.VisualStudio.Tools.Applications.ProxyServices.Helper;
using SolidWorks;
using Xunit;

/// <summary>
/// The one VSTA session of the test process (VSTAHookup is a singleton): what calls return before
/// StartVSTA is kept here for its test, then the session is started. Every test that reaches
/// VSTAHookup belongs to this collection.
/// </summary>
public class VstaSession
{
    /// <summary>
    /// The first SampleMacro.dll found anywhere under the test output folder, searched recursively.
    /// </summary>
    public static readonly string Macro = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "SampleMacro.dll", SearchOption.AllDirectories)[0];
    public static readonly sldOuterDispatchProxyLib.OuterDispProxy Host = new sldOuterDispatchProxyLib.OuterDispProxy();
    public readonly IVSTAConnect Connect = new VSTAConnect();
    public readonly object[] BeforeStart;
    public readonly bool Started;

    public VstaSession()
    {
        string pathOut;
        // These run before StartVSTA, so each returns its no-hookup value; array elements are
        // evaluated left to right, so pathOut is read after CreateNewMacroProject has set it.
        BeforeStart = new object[] { Connect.IsSolidWorksVSTAMacro(Macro), Connect.GetMacroMethods(Macro), Connect.RunBinaryMacro(Macro),
            Connect.ShowIDE(), Connect.CreateNewMacroProject(Macro, out pathOut), pathOut, Connect.StopVSTA() };
        Started = Connect.StartVSTA(HostStandIn.ComObject.Wrap(Host), Path.GetTempPath(), "english");
    }

    public static T Field<T>(string name)
    {
        // GetInstance is called on each read, so after the singleton is replaced this reads the
        // new hookup.
        return (T)typeof(VSTAHookup).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(VSTAHookup.GetInstance());
    }
}

/// <summary>
/// xUnit makes one VstaSession for every class marked with this collection and runs those classes
/// one after another, never side by side.
/// </summary>
[CollectionDefinition("VSTA session")]
public class VstaSessionCollection : ICollectionFixture<VstaSession>
{
}

[Collection("VSTA session")]
public class VstaSessionTests
{
    private const string HostType = "sldOuterDispatchProxyLib.OuterDispProxy";
    private readonly VstaSession session;

    public VstaSessionTests(VstaSession session)
    {
        this.session = session;
    }

    [Fact]
    public void CallsBeforeStartVSTAReturnTheirFailureValues()
    {
        // Matches the BeforeStart order: the first four calls give false, CreateNewMacroProject
        // gives HookupIsNULL with an empty path, and StopVSTA gives false.
        Assert.Equal(new object[] { false, false, false, false, VstaHookupResult_e.HookupIsNULL, "", false }, session.BeforeStart);
    }

    [Fact]
    public void StartVSTAMakesTheHookupWithHostItemProviderAndDebugHost()
    {
        Assert.True(session.Started);
        Assert.NotNull(VSTAHookup.GetInstance());
        Assert.IsAssignableFrom<IHostItemProviderContract>(VstaSession.Field<object>("m_HostItemProvider"));
        Assert.StartsWith("ipc://", VstaSession.Field<string>("m_HostDebugUri"));
    }

    [Theory]
    [InlineData(false, ".", "english")]
    [InlineData(true, "no such folder", "english")]
    [InlineData(true, ".", "")]
    public void StartVSTARefusesMissingApplicationFolderOrLanguage(bool withApp, string folder, string language)
    {
        // Each row breaks one input: a null application object, a folder missing under the temp
        // path, or an empty language.
        object app = withApp ? new sldOuterDispatchProxyLib.OuterDispProxy() : null;
        Assert.False(new VSTAConnect().StartVSTA(app, Path.Combine(Path.GetTempPath(), folder), language));
    }

    [Fact]
    public void SampleMacroIsAMacroAndListsItsParameterlessMethods()
    {
        Assert.True(session.Connect.IsSolidWorksVSTAMacro(VstaSession.Macro));
        // Lists parameterless public methods only: Say takes a string and is left out, while Fail
        // is listed even though it throws.
        Assert.Equal(new[] { "Main", "Second", "Fail" }, (string[])session.Connect.GetMacroMethods(VstaSession.Macro));
    }

    [Fact]
    public void AssemblyWithoutMacroClassIsNoMacro()
    {
        string proxyLibrary = typeof(OuterDispProxy).Assembly.Location;
        Assert.False(session.Connect.IsSolidWorksVSTAMacro(proxyLibrary));
        // GetMacroMethods, unlike IsSolidWorksVSTAMacro, throws on an assembly with no macro
        // class.
        Assert.Throws<NullReferenceException>(() => session.Connect.GetMacroMethods(proxyLibrary));
        string native = Path.Combine(Path.GetTempPath(), "VstaSessionTests-" + Guid.NewGuid().ToString("N") + ".dll");
        // A native library copied under a .dll name checks that a file which is not a .NET
        // assembly just gives false.
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "liboleaut32.so"), native);
        try
        {
            Assert.False(session.Connect.IsSolidWorksVSTAMacro(native));
        }
        finally
        {
            File.Delete(native);
        }
    }

    [Theory]
    [InlineData(null, false)]
    [InlineData(".txt", false)]
    [InlineData(".DLL", true)]
    public void MacroPathMustBeAnExistingDll(string extension, bool expected)
    {
        // A null extension leaves the .dll path unwritten, so that row tests a missing file; the
        // .DLL row shows the extension is matched regardless of case.
        string path = Path.Combine(Path.GetTempPath(), "VstaSessionTests-" + Guid.NewGuid().ToString("N") + (extension ?? ".dll"));
        if (extension != null) File.Copy(VstaSession.Macro, path);
        try
        {
            Assert.Equal(expected, session.Connect.IsSolidWorksVSTAMacro(path));
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void StopVSTAReleasesTheApplicationObject()
    {
        Assert.True(session.Connect.StopVSTA());
        // Stopping clears the hookup's application field.
        Assert.Null(VstaSession.Field<object>("m_Application"));
        // The stopped hookup keeps no application; the tests after run in a new one, as in a new host process.
        typeof(VSTAHookup).GetField("sm_Singleton", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        // Restarting over the same Host lets the later tests in the collection still use the
        // shared host.
        Assert.True(session.Connect.StartVSTA(HostStandIn.ComObject.Wrap(VstaSession.Host), Path.GetTempPath(), "english"));
    }

    [Fact]
    public void TypeLibraryMapsBothOuterProxyNames()
    {
        TypeInfrastructureManager tim = VSTAHookup.GetInstance().CreateTypeInfrastructureManager();
        // The manager from the hookup maps both the class name and the interface name, and every
        // key is a type library ITypeInfo.
        Assert.Equal(new[] { "sldOuterDispatchProxyLib, " + HostType, "sldOuterDispatchProxyLib, sldOuterDispatchProxyLib.IOuterDispProxy" }, tim.TypeToCanonicalNameMap.Values);
        Assert.All(tim.TypeToCanonicalNameMap.Keys, key => Assert.True(key is ITypeInfo));
    }

    [Fact]
    public void ProxyLibraryMapsNamesToClassesAndBack()
    {
        TypeInfrastructureManager tim = new TypeInfrastructureManager();
        // AddTypesToMap returns the manager it fills, so calls can be chained.
        Assert.Same(tim, CsldOuterDispatchProxyLibInitializer.AddTypesToMap(tim));
        Assert.Equal(typeof(OuterDispProxy), tim.CanonicalNameToTypeMap["sldOuterDispatchProxyLib, " + HostType]);
        Assert.Equal(typeof(IOuterDispProxyClass), tim.CanonicalNameToTypeMap["sldOuterDispatchProxyLib, sldOuterDispatchProxyLib.IOuterDispProxy"]);
        Assert.Equal("sldOuterDispatchProxyLib, sldOuterDispatchProxyLib.IOuterDispProxy", tim.TypeToCanonicalNameMap[typeof(IOuterDispProxy)]);
    }

    [Fact]
    public void HostItemProviderServesOnlyTheOuterProxyType()
    {
        IHostItemProviderContract provider = VstaSession.Field<IHostItemProviderContract>("m_HostItemProvider");
        Assert.Same(provider, provider.QueryContract(typeof(IHostItemProviderContract).AssemblyQualifiedName));
        // Only the class name is served; asking for the interface name throws
        // ArgumentOutOfRangeException.
        Assert.Throws<ArgumentOutOfRangeException>(() => provider.GetHostObject("sldOuterDispatchProxyLib.IOuterDispProxy", ""));
        IRemoteObjectContract host = provider.GetHostObject(HostType, "");
        // QueryContract for a contract the object implements returns that same object.
        Assert.Same(host, host.QueryContract(typeof(IRemoteObjectContract).AssemblyQualifiedName));
    }
}
