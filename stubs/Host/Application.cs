// Stand-in for the CAD host's application, which a running macro reaches through the outer
// proxy's inner proxy (OuterDispProxy.SolidWorksApplication in 006_SolidWorks). Written from its
// callers: the preference calls of SwMacroSetup / SwMacroCleanup and the sample macro's message.
// It keeps the toggles, and records and prints every call it receives.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace HostStandIn
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class Application
    {
        private readonly Dictionary<int, bool> toggles = new Dictionary<int, bool>();

        /// <summary>The calls received, in order, e.g. "SendMsgToUser(Main)".</summary>
        public readonly List<string> Calls = new List<string>();

        public bool SetUserPreferenceIntegerValue(int userPreferenceValue, int value)
        {
            Record("SetUserPreferenceIntegerValue(" + userPreferenceValue + ", " + value + ")");
            return true;
        }

        public bool GetUserPreferenceToggle(int userPreferenceToggle)
        {
            bool value;
            toggles.TryGetValue(userPreferenceToggle, out value);
            Record("GetUserPreferenceToggle(" + userPreferenceToggle + ") = " + value);
            return value;
        }

        public void SetUserPreferenceToggle(int userPreferenceToggle, bool value)
        {
            Record("SetUserPreferenceToggle(" + userPreferenceToggle + ", " + value + ")");
            toggles[userPreferenceToggle] = value;
        }

        public void SendMsgToUser(string message)
        {
            Record("SendMsgToUser(" + message + ")");
        }

        private void Record(string call)
        {
            Calls.Add(call);
            Console.WriteLine("  host: " + call);
        }
    }
}
