/*
 * Declares a COM-visible dual interface for starting and stopping a VSTA session, creating,
 * editing, running and closing macro projects, and controlling the IDE and debugging, plus the
 * result codes that project creation and code insertion return.
 */
using System;
using System.Runtime.InteropServices;
namespace SolidWorks
{
    [ComVisible(true)]
    [Guid("D0272387-D5FA-409c-B235-8C3755A2D19D")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IVSTAConnect
    {
        bool StartVSTA(object pApp, String lanroLioPath, string lanrolioLanguage);
        bool StopVSTA();
        bool OpenMacroProjectForEdit(String path);
        /// <summary>
        /// The new project's path is returned through pathOut, separately from the result code.
        /// </summary>
        VstaHookupResult_e CreateNewMacroProject(String pathIn, out String pathOut);
        bool RunBinaryMacro(String path);
        void TerminateCurrentMacro();
        bool IsSolidWorksVSTAMacro(String path);
        object GetMacroMethods(String path);
        VstaHookupResult_e AddCodeToActiveMacro(String codeText);
        bool ShowIDE();
        bool HideIDE();
        bool CloseActiveMacroProject(bool save);
        bool StopDebugging();
    }

    [ComVisible(true)]
    [Guid("ECF92487-2A19-4037-847C-015E2F12D9F2")]
    public enum VstaHookupResult_e
    {
        /// <summary>
        /// Values start at 1, so zero matches no member.
        /// </summary>
        Ok = 1,

        InvalidDirectory = 2,

        CannotCreateIDE = 3,

        ProjectTemplateNotRegistered = 4,

        ErrorAddingProjectToSolution = 5,

        CouldNotFindNewProjectInSolution = 6,

        ProjectIsNULL = 7,

        HookupIsNULL = 8,
        CouldNotAddToStartupMethod = 9,
        CodeClassIsNULL = 10,
        AddinProcessIsNULL = 11,
        MultipleDebugSessions = 12,
    }
}
