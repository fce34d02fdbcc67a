/*
 * Compiled macro that the tests load: OnStartup runs setup, asks RunMacro for the method the host
 * names, reports the result through the host, falls back to the method marked SolidWorksMainMethod
 * only when none was named, then runs cleanup. OnShutdown and every public method report through
 * Say, so the host's call record shows which of them ran and in what order.
 */
using System;
using System.AddIn.Contract.Collections;
using System.Reflection;
using SolidWorks;

namespace SampleMacro
{
    /// <summary>Test data: a compiled macro, the class deriving directly from OuterDispProxy.</summary>
    public class SolidWorksMacro : OuterDispProxy
    {
        public SolidWorksMacro(IRemoteArgumentArrayContract initArgs) : base(initArgs)
        {
        }

        /// <summary>Runs as a recorded macro does: setup, the host's method or Main, cleanup.</summary>
        protected override void OnStartup()
        {
            SwMacroSetup();
            RunMacroResult result = RunMacro();
            Say("RunMacro: " + result);
            // NameNotFound, InvalidSignature and Error skip Main and go straight to cleanup.
            if (result == RunMacroResult.NoneSpecified)
            {
                RunMain();
            }
            SwMacroCleanup();
        }

        protected override void OnShutdown()
        {
            Say("OnShutdown");
        }

        [SolidWorksMainMethod]
        public void Main()
        {
            Say("Main");
        }

        public void Second()
        {
            Say("Second");
        }

        public void Fail()
        {
            // The tests expect RunMacro to report this as Error, with the run itself still
            // succeeding.
            throw new InvalidOperationException("Fail");
        }

        public void Say(string text)
        {
            object app = SolidWorksApplication;
            // Called by late binding on the application object, so the message goes through the
            // host, which records it.
            app.GetType().InvokeMember("SendMsgToUser", BindingFlags.InvokeMethod, null, app, new object[] { text });
        }
    }
}
