// Stand-in for the CAD host's application object that the host passes to VSTAConnect.StartVSTA
// (the host is not here). Written from its callers in 006_SolidWorks (OuterDispProxy,
// IOuterDispProxyClass): the proxies walk to this type's name and call these members on it.
using System.Runtime.InteropServices;

namespace sldOuterDispatchProxyLib
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class OuterDispProxy
    {
        private object sw;
        private object innerProxy;

        /// <summary>The macro method the host asks a running macro to call (RunMacro).</summary>
        public string MacroMethodName { get; set; }

        public object GetSw()
        {
            return sw;
        }

        public void PutSw(object swDispIn)
        {
            sw = swDispIn;
        }

        public object GetInnerProxy()
        {
            return innerProxy;
        }

        public void PutInnerProxy(object DispInnerProxy)
        {
            innerProxy = DispInnerProxy;
        }

        public int NoOp(int input)
        {
            return input;
        }

        public string GetMacroMethodName()
        {
            return MacroMethodName;
        }
    }
}
