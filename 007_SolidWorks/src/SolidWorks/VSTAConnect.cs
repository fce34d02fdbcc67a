/*
 * Exposes a COM-visible class that forwards macro and IDE requests to a VSTAHookup obtained from
 * VSTAHookup.GetInstance. StartVSTA checks its arguments and passes them to the three-argument
 * GetInstance. Every other method calls the parameterless overload. When GetInstance yields null,
 * each method returns a failure value (false, HookupIsNULL, or a bare return) instead of
 * dereferencing null.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;

namespace SolidWorks
{
    /// <summary>
    /// The fixed GUID keeps the COM class identity the same across builds. AutoDual generates a
    /// dual interface from the class members, so both early-bound and late-bound COM clients can
    /// call them.
    /// </summary>
    [Guid("A912233F-3FA4-4631-BB5F-E42AEEE89F65")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class VSTAConnect : IVSTAConnect
    {
        public bool StartVSTA (object pApp, string lanrolioPath, string lanrolioLanguage)
        {
            // Bad arguments are rejected before any hookup is requested. For example, a
            // lanrolioPath that names a file rather than a directory fails Directory.Exists, so
            // the method returns false.
            if (pApp == null || string.IsNullOrEmpty(lanrolioPath) || !Directory.Exists(lanrolioPath) || string.IsNullOrEmpty(lanrolioLanguage))
            {
                return false;
            }

            // A null result here is reported as a plain false, the same as invalid arguments, so
            // the caller cannot tell the two cases apart.
            VSTAHookup vstah = VSTAHookup.GetInstance(pApp, lanrolioPath, lanrolioLanguage);
            if (vstah == null)
            {
                return false;
            }

            return vstah.StartVSTA();
        }

        public bool StopVSTA ()
        {
            VSTAHookup vstah = VSTAHookup.GetInstance();
            if (vstah == null)
            {
                return false;
            }

            return vstah.StopVSTA();
        }

        public bool ShowIDE()
        {
            VSTAHookup vstah = VSTAHookup.GetInstance();
            if (vstah == null)
            {
                return false;
            }

            return vstah.ShowIDE();
        }

        public bool HideIDE()
        {
            VSTAHookup vstah = VSTAHookup.GetInstance();
            if (vstah == null)
            {
                return false;
            }

            return vstah.HideIDE();
        }

        public VstaHookupResult_e AddCodeToActiveMacro(string codeText)
        {
             VSTAHookup vstah = VSTAHookup.GetInstance();
            if (vstah == null)
            {
                // The enum value lets callers tell a missing hookup apart from results reported by
                // VSTAHookup itself.
                return  VstaHookupResult_e.HookupIsNULL;
            }

            return vstah.AddCodeToActiveMacro(codeText);
        }

        public bool CloseActiveMacroProject (bool save)
        {
            VSTAHookup vstah = VSTAHookup.GetInstance();
            if (vstah == null)
            {
                return false;
            }

            return vstah.CloseActiveMacroProject(save);
        }

        public bool OpenMacroProjectForEdit(string filename)
        {
            VSTAHookup vstah = VSTAHookup.GetInstance();
            if (vstah == null)
            {
                return false;
            }

            return vstah.OpenMacroProjectForEdit(filename);   
        }

        public VstaHookupResult_e CreateNewMacroProject(string pathIn, out string pathOut)
        {
            VSTAHookup vstah = VSTAHookup.GetInstance();
            if (vstah == null)
            {
                // An out parameter must be assigned on every return path, so the empty string is
                // set before the early exit.
                pathOut = "";
                return VstaHookupResult_e.HookupIsNULL;
            }

            return vstah.CreateNewMacroProject(pathIn, out pathOut);
        }

        public bool RunBinaryMacro(string path)
        {
            VSTAHookup vstah = VSTAHookup.GetInstance();
            if (vstah == null)
            {
                return false;
            }

            return vstah.RunBinaryMacro(path);
        }

        public void TerminateCurrentMacro()
        {
            VSTAHookup vstah = VSTAHookup.GetInstance();
            if (vstah == null)
            {
                // The method is void, so a missing hookup makes the call a silent no-op.
                return;
            }

            vstah.TerminateCurrentMacro();
        }

        public bool IsSolidWorksVSTAMacro(string path)
        {
            VSTAHookup vstah = VSTAHookup.GetInstance();
            if (vstah == null)
            {
                return false;
            }

            return vstah.IsSolidWorksVSTAMacro(path);
        }

        public object GetMacroMethods(string path)
        {
            VSTAHookup vstah = VSTAHookup.GetInstance();
            if (vstah == null)
            {
                // Because the return type is object, a missing hookup yields a boxed false.
                // Callers must therefore handle a bool as well as whatever VSTAHookup returns.
                return false;
            }

            return vstah.GetMacroMethods(path);
        }

        public bool StopDebugging()
        {
            VSTAHookup vstah = VSTAHookup.GetInstance();
            if (vstah == null)
            {
                return false;
            }

            return vstah.StopDebugging();
        }
    }
}
