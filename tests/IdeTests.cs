/*
 * Drives VSTAConnect, the IVSTAConnect of the shared VstaSession, through creating, editing,
 * opening and closing macro projects and through debugging them, each test working under its own
 * temporary folder. Results are checked in three places: the connect's return values, the project
 * files on disk, and private state read by reflection, meaning VstaSession.Field for instance
 * fields and Static for VSTAHookup's static fields. The constructor takes the connect and the
 * host's application. Dispose closes the active project, stops the debugger and deletes the
 * folder, so every test starts with no project open and no debug session running.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Microsoft.VisualStudio.Tools.Applications.ExternalProcess;
using SolidWorks;
using Xunit;

/// <summary>
/// The IDE jobs of VSTAConnect on macro projects under a temporary folder. Every job leaves nothing
/// unsaved, so closing never reaches the save prompt (it waits for a person).
/// </summary>
[Collection("VSTA session")]
public class IdeTests : IDisposable
{
    /// <summary>
    /// MSBuild project files put every element in this namespace, so each Descendants lookup must
    /// qualify the name with it or it finds nothing.
    /// </summary>
    private static readonly XNamespace Ms = "http://schemas.microsoft.com/developer/msbuild/2003";
    private readonly IVSTAConnect connect;
    private readonly HostStandIn.Application app;
    /// <summary>
    /// The session's host object; GetSw gives the application whose Calls list records what a
    /// running macro asked of it, which the debugging tests read.
    /// </summary>
    private readonly sldOuterDispatchProxyLib.OuterDispProxy host = VstaSession.Host;
    /// <summary>
    /// The GUID in the name keeps test instances from sharing files; Dispose deletes the folder
    /// recursively.
    /// </summary>
    private readonly string dir = Path.Combine(Path.GetTempPath(), "IdeTests-" + Guid.NewGuid().ToString("N"));

    public IdeTests(VstaSession session)
    {
        connect = session.Connect;
        app = (HostStandIn.Application)host.GetSw();
        Directory.CreateDirectory(dir);
    }

    public void Dispose()
    {
        // Closing with save never prompts because every test leaves its project saved; stopping
        // the debugger ends a session left by StartDebugging before the folder with its output is
        // deleted.
        connect.CloseActiveMacroProject(true);
        VstaSession.Field<EnvDTE.DTE>("m_DTE").Debugger.Stop(true);
        Directory.Delete(dir, true);
    }

    private static object Static(string name)
    {
        // Reads a private static field of VSTAHookup; a wrong name makes GetField return null, and
        // the GetValue call then throws.
        return typeof(VSTAHookup).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
    }

    /// <summary>
    /// Returns the path the connect reports rather than the one passed in, because the project is
    /// placed in a folder of its own (see the next test).
    /// </summary>
    private string Create(string fileName)
    {
        string pathOut;
        Assert.Equal(VstaHookupResult_e.Ok, connect.CreateNewMacroProject(Path.Combine(dir, fileName), out pathOut));
        return pathOut;
    }

    [Theory]
    [InlineData("Cs.csproj", "CSharp", @"bin\Debug")]
    [InlineData("Vb.vbproj", "VisualBasic", "bin")]
    public void CreateNewMacroProjectMakesTheProjectFromTheTemplateOfItsLanguage(string fileName, string language, string output)
    {
        string path = Create(fileName);
        // For "Cs.csproj" the project lands at dir\Cs\SwMacro\Cs.csproj: a folder named after the
        // file, then SwMacro.
        string projectDir = dir + "\\" + Path.GetFileNameWithoutExtension(fileName) + "\\SwMacro\\";
        Assert.Equal(projectDir + fileName, path);
        // Creating also sets VSTAHookup's statics: the template language, and the add-in path,
        // which is the project folder plus bin\Debug for C# or bin for VB.
        Assert.Equal(language, Static("sm_MacroTemplateType"));
        Assert.Equal(Path.Combine(projectDir, output), Static("sm_MacroAddInPath"));
        XDocument project = XDocument.Load(path);
        // Assert.Equal on sequences compares order, so the references must appear in exactly this
        // order.
        Assert.Equal(new[] { "System", "SolidWorks.Interop.LanroLio", "SolidWorks.Interop.swconst", "SolidWorks.Proxy.Lanrolio", "System.Windows.Forms" },
            project.Descendants(Ms + "Reference").Select(r => (string)r.Attribute("Include")));
        // Single throws unless there is exactly one PostBuildEvent; the template leaves it empty.
        Assert.Equal("", (string)project.Descendants(Ms + "PostBuildEvent").Single());
    }

    [Theory]
    [InlineData("Cs.csproj", "Macro.cs", "x = Part.EditRebuild3();", @"void Main\(\)\s*\{\s*x = Part.EditRebuild3\(\);\s*\}")]
    [InlineData("Vb.vbproj", "Macro.vb", "x = Part.EditRebuild3()", @"Sub Main\(\)\s*x = Part.EditRebuild3\(\)\s*End Sub")]
    public void AddCodeToActiveMacroPutsTheRecordedCodeInMain(string fileName, string codeFile, string code, string expected)
    {
        string path = Create(fileName);
        // The recorded line goes into Main of the code file beside the project; the patterns allow
        // any whitespace around it.
        Assert.Equal(VstaHookupResult_e.Ok, connect.AddCodeToActiveMacro(code + "\r\n"));
        Assert.Matches(expected, File.ReadAllText(Path.Combine(Path.GetDirectoryName(path), codeFile)));
    }

    [Fact]
    public void HidingTheShownIdeClosesTheProjectThroughTheWatchTimer()
    {
        Create("Shown.csproj");
        EnvDTE.DTE dte = VstaSession.Field<EnvDTE.DTE>("m_DTE");
        // HideIDE hides the window but the project is closed later by a watch timer, so the loop
        // polls m_MacroProject up to 50 times at 100 ms, about five seconds, before asserting.
        Assert.True(connect.ShowIDE());
        Assert.True(dte.MainWindow.Visible);
        Assert.True(connect.HideIDE());
        Assert.False(dte.MainWindow.Visible);
        for (int i = 0; i < 50 && VstaSession.Field<object>("m_MacroProject") != null; i++)
        {
            Thread.Sleep(100);
        }
        Assert.Null(VstaSession.Field<object>("m_MacroProject"));
    }

    [Fact]
    public void ClosedProjectIsGoneSoAddingCodeFindsNoProject()
    {
        Create("Closed.csproj");
        // Closing without saving drops the active project, so adding code afterwards answers
        // ProjectIsNULL.
        Assert.True(connect.CloseActiveMacroProject(false));
        Assert.Equal(VstaHookupResult_e.ProjectIsNULL, connect.AddCodeToActiveMacro("x();\r\n"));
    }

    /// <summary>The rewritten project is saved by closing with save (nothing is left to prompt for).</summary>
    [Theory]
    [InlineData("", "{new}")]
    [InlineData(@"C:\old;{new};D:\am\i386\winrel64", @"{new};C:\old")]
    [InlineData("{NEW}", "{new}")]
    public void OpenMacroProjectForEditPutsTheRedistFolderFirstAndAddsTheProxyAgain(string referencePath, string expected)
    {
        string path = Create("Opened.csproj");
        Assert.True(connect.CloseActiveMacroProject(false));
        // This host is a local string, the installation folder from sm_LanroLioPath, and hides the
        // field of the same name.
        string host = (string)Static("sm_LanroLioPath"), newPath = host + @"\api\redist\CLR2\";
        XDocument project = XDocument.Load(path);
        // {new} stands for the redist folder and {NEW} for its upper-case form, so the "{NEW}"
        // case shows the match ignores case. For "C:\old;{new};D:\am\i386\winrel64" the saved
        // value is "{new};C:\old": the redist folder moves first and the last entry is gone.
        project.Descendants(Ms + "PostBuildEvent").Single().AddAfterSelf(new XElement(Ms + "ReferencePath", referencePath.Replace("{new}", newPath).Replace("{NEW}", newPath.ToUpper())));
        // Points the proxy reference at an old folder so the test can see opening rewrite its
        // HintPath to the installation folder.
        project.Descendants(Ms + "HintPath").Single(h => h.Value.EndsWith("Proxy.Lanrolio.dll")).Value = @"C:\old\SolidWorks.Proxy.Lanrolio.dll";
        project.Save(path);

        // Closing with save writes the rewritten project, since opening changed it.
        Assert.True(connect.OpenMacroProjectForEdit(path));
        Assert.True(connect.CloseActiveMacroProject(true));
        project = XDocument.Load(path);
        Assert.Equal(expected.Replace("{new}", newPath), (string)project.Descendants(Ms + "ReferencePath").Single());
        Assert.Equal(host + @"\SolidWorks.Proxy.Lanrolio.dll", (string)project.Descendants(Ms + "HintPath").Single(h => h.Value.EndsWith("Proxy.Lanrolio.dll")));
    }

    [Fact]
    public void OpeningAMissingFileOrCreatingInAMissingFolderFails()
    {
        string pathOut;
        Assert.False(connect.OpenMacroProjectForEdit(Path.Combine(dir, "none.csproj")));
        // A missing folder answers InvalidDirectory and leaves pathOut empty rather than unset.
        Assert.Equal(VstaHookupResult_e.InvalidDirectory, connect.CreateNewMacroProject(Path.Combine(dir, "none", "x.csproj"), out pathOut));
        Assert.Equal("", pathOut);
    }

    /// <summary>A C# macro project whose output folder holds the sample macro's dll under the project's
    /// assembly name; the user starts debugging in the IDE, the macro runs the host's method "Second".</summary>
    private EnvDTE.DTE StartDebugging()
    {
        string path = Create("Debugged.csproj");
        Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(path), "bin", "Debug"));
        // A C# project's output goes to bin\Debug, so the sample macro's dll is copied there under
        // the project's name, Debugged.dll.
        File.Copy(VstaSession.Macro, Path.Combine(Path.GetDirectoryName(path), "bin", "Debug", "Debugged.dll"));
        // The host runs the macro method named here; Calls is cleared so the assertions see only
        // this run.
        host.MacroMethodName = "Second";
        app.Calls.Clear();
        EnvDTE.DTE dte = VstaSession.Field<EnvDTE.DTE>("m_DTE");
        dte.ExecuteCommand("Debug.Start", "");
        return dte;
    }

    [Fact]
    public void DebugStartRunsTheBuiltMacroInOneSessionUntilStopDebugging()
    {
        EnvDTE.DTE dte = StartDebugging();
        Assert.Contains("SendMsgToUser(Second)", app.Calls);
        AddInProcess first = VstaSession.Field<AddInProcess>("m_AddInProcess");
        app.Calls.Clear();
        // A second Debug.Start while the session runs runs nothing and keeps the same
        // AddInProcess.
        dte.ExecuteCommand("Debug.Start", "");
        Assert.Empty(app.Calls);
        Assert.Same(first, VstaSession.Field<AddInProcess>("m_AddInProcess"));

        // Stopping returns the IDE to design mode and clears the process field; a second stop
        // answers false because nothing is running, and a new Debug.Start runs the macro again.
        Assert.True(connect.StopDebugging());
        Assert.Equal(EnvDTE.vsIDEMode.vsIDEModeDesign, dte.Mode);
        Assert.Null(VstaSession.Field<AddInProcess>("m_AddInProcess"));
        Assert.False(connect.StopDebugging());
        dte.ExecuteCommand("Debug.Start", "");
        Assert.Contains("SendMsgToUser(Second)", app.Calls);
    }

    /// <summary>The user stops only in macro code: breaks with no frame or in OuterDispProxy resume.</summary>
    [Theory]
    [InlineData("", true)]
    [InlineData("SolidWorks.OuterDispProxy.SwMacroSetup", true)]
    [InlineData("SampleMacro.SolidWorksMacro.Second", false)]
    public void BreaksOutsideTheMacrosOwnCodeResume(string function, bool resumed)
    {
        EnvDTE.DTE dte = StartDebugging();
        // The argument names the function of the break's frame, and an empty string means a break
        // with no frame. Breaks in SwMacroSetup or with no frame resume to run mode with no
        // current frame, while a break in the macro's own Second stays in break mode on that
        // frame.
        dte.ExecuteCommand("Debug.Break", function);
        Assert.Equal(resumed ? EnvDTE.dbgDebugMode.dbgRunMode : EnvDTE.dbgDebugMode.dbgBreakMode, dte.Debugger.CurrentMode);
        Assert.Equal(resumed ? null : function, dte.Debugger.CurrentStackFrame?.FunctionName);
    }
}
