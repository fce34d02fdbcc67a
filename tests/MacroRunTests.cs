/*
 * Drives the compiled sample macro through the shared VSTA session and checks the call record kept
 * by the host's application object. Each MacroRunTests instance takes the session fixture, casts
 * the host's application object to Application and terminates any macro still loaded, so every
 * test starts with no live macro. Run sets the method name the host offers and toggle 392, clears
 * app.Calls, then calls RunBinaryMacro; the assertions then read app.Calls in order.
 * RemoteProxyTests builds the generated proxies directly over host objects, without the session.
 */
using System;
using System.IO;
using System.Linq;
using HostStandIn;
using Microsoft.VisualStudio.Tools.Applications;
using Microsoft.VisualStudio.Tools.Applications.ExternalProcess;
using SolidWorks;
using Xunit;

/// <summary>Compiled macros run through VSTAConnect / VSTAHookup: the sample macro and the host stand-in.</summary>
[Collection("VSTA session")]
public class MacroRunTests
{
    private readonly VstaSession session;
    /// <summary>
    /// Host is static on the fixture, so every test shares one host object, and a MacroMethodName
    /// set in one test stays until another test overwrites it.
    /// </summary>
    private readonly sldOuterDispatchProxyLib.OuterDispProxy host = VstaSession.Host;
    private readonly Application app;

    public MacroRunTests(VstaSession session)
    {
        this.session = session;
        app = (Application)host.GetSw();
        // TerminateCurrentMacro drops a macro left by an earlier test without running its
        // OnShutdown, so no shutdown message lands in the next record.
        session.Connect.TerminateCurrentMacro();
    }

    /// <summary>Names the method the host asks for and runs the sample macro; the host's record starts empty.</summary>
    private bool Run(string method, bool serialize = false)
    {
        host.MacroMethodName = method;
        // The macro's cleanup reads toggle 392 back, so the value set here shows up as the last
        // recorded call: True with serialize, False by default.
        app.SetUserPreferenceToggle(392, serialize);
        // Cleared after the two calls above, so the record holds only what the macro run itself
        // calls.
        app.Calls.Clear();
        return session.Connect.RunBinaryMacro(VstaSession.Macro);
    }

    private string[] Messages()
    {
        // Keeps SendMsgToUser entries and strips the 14-character prefix and the closing
        // parenthesis: "SendMsgToUser(Second)" has length 21, and Substring(14, 6) gives "Second".
        return app.Calls.Where(c => c.StartsWith("SendMsgToUser(")).Select(c => c.Substring(14, c.Length - 15)).ToArray();
    }

    [Fact]
    public void RunBinaryMacroRunsTheHostsMethodBetweenPreferenceSetupAndCleanup()
    {
        Assert.True(Run("Second", true));
        // The named method's message sits between the setup's preference writes and the cleanup
        // calls, and RunMacro reports Run.
        Assert.Equal(new[] { "SetUserPreferenceIntegerValue(99999, 1000000)", "SendMsgToUser(Second)", "SendMsgToUser(RunMacro: Run)",
            "SetUserPreferenceIntegerValue(99999, 45000)", "GetUserPreferenceToggle(392) = True", "SetUserPreferenceIntegerValue(99998, 0)" }, app.Calls);
    }

    [Theory]
    [InlineData("", "RunMacro: NoneSpecified|Main")]
    [InlineData("Missing", "RunMacro: NameNotFound")]
    [InlineData("Say", "RunMacro: InvalidSignature")]
    [InlineData("Fail", "RunMacro: Error")]
    public void RunMacroOutcomesAndRunMainWhenNoneIsNamed(string method, string messages)
    {
        // An empty name yields NoneSpecified and the macro calls Main itself, hence two messages;
        // Say takes a string, so it is an InvalidSignature; Fail's exception becomes Error while
        // Run still returns true.
        Assert.True(Run(method));
        Assert.Equal(messages.Split('|'), Messages());
        Assert.Equal("GetUserPreferenceToggle(392) = False", app.Calls.Last());
    }

    [Theory]
    [InlineData("NoSuchMacro.dll")]
    [InlineData("HostStandIn.dll")]
    public void MissingFileOrAssemblyWithoutEntryPointDoesNotRun(string file)
    {
        host.MacroMethodName = "Second";
        app.Calls.Clear();
        // Both files are refused before any host call is made, so the record stays empty.
        Assert.False(session.Connect.RunBinaryMacro(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file)));
        Assert.Empty(app.Calls);
    }

    [Fact]
    public void TerminateCurrentMacroDropsProcessAndContextWithoutShutdown()
    {
        Assert.True(Run("Second"));
        app.Calls.Clear();
        // Only the hookup's process and context fields are nulled; OnShutdown is not called,
        // unlike UnloadMacros below.
        session.Connect.TerminateCurrentMacro();
        Assert.Null(VstaSession.Field<AddInProcess>("m_AddInProcess"));
        Assert.Null(VstaSession.Field<Context>("m_MacroContext"));
        Assert.Empty(app.Calls);
    }

    [Fact]
    public void UnloadingTheMacroShutsItDown()
    {
        Assert.True(Run("Second"));
        app.Calls.Clear();
        // Unloading lets the macro's OnShutdown run, which sends exactly one message through the
        // host.
        VSTAHookup.GetInstance().UnloadMacros();
        Assert.Equal(new[] { "OnShutdown" }, Messages());
    }
}

/// <summary>The proxies of 006 reach a host object through its remote type.</summary>
public class RemoteProxyTests
{
    /// <summary>
    /// Subclassing the host type makes the proxy walk base types to reach the type it maps.
    /// </summary>
    public class DerivedHost : sldOuterDispatchProxyLib.OuterDispProxy
    {
    }

    [Fact]
    public void RemoteTypeWalksBaseTypesToTheHostTypeOrFails()
    {
        TypeInfrastructureManager tim = new TypeInfrastructureManager();
        OuterDispProxy proxy = new OuterDispProxy(new ComObjectAdapter(new DerivedHost { MacroMethodName = "Second" }, tim), tim);
        Assert.Equal("Second", proxy.GetMacroMethodName());
        Assert.Equal(7, proxy.NoOp(7));
        // An object with no host type in its base chain makes the proxy constructor throw
        // NullReferenceException.
        Assert.Throws<NullReferenceException>(() => new OuterDispProxy(new ComObjectAdapter(new object(), tim), tim));
    }

    [Fact]
    public void InterfaceProxyCallsReachTheHostObject()
    {
        TypeInfrastructureManager tim = new TypeInfrastructureManager();
        sldOuterDispatchProxyLib.OuterDispProxy host = new sldOuterDispatchProxyLib.OuterDispProxy();
        IOuterDispProxy proxy = new IOuterDispProxyClass(new RemoteObjectAdapter(typeof(sldOuterDispatchProxyLib.IOuterDispProxy), host, tim), tim);
        proxy.PutSw("application");
        proxy.PutInnerProxy(host);
        // PutSw through the proxy is read back with host.GetSw directly, so the proxy calls land
        // on the same host object.
        Assert.Equal(new object[] { "application", host, 5 }, new[] { host.GetSw(), proxy.GetInnerProxy(), proxy.NoOp(5) });
        // The class-based adapter over the same host also reaches NoOp.
        IOuterDispProxy byClass = new IOuterDispProxyClass(new ComObjectAdapter(host, tim), tim);
        Assert.Equal(6, byClass.NoOp(6));
    }
}
