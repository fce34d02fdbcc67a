// Stand-in for the CAD host's application object that the host passes to VSTAConnect.StartVSTA
// (the host is not here). Written from its callers in 006_SolidWorks (OuterDispProxy,
// IOuterDispProxyClass): the proxies walk to this type's name and call these members on it.
using System.Runtime.InteropServices;

namespace sldOuterDispatchProxyLib
{
    /// <summary>The interface of the outer proxy that IOuterDispProxyClass calls through.</summary>
    [ComVisible(true)]
    public interface IOuterDispProxy
    {
        object GetSw();
        void PutSw(object swDispIn);
        object GetInnerProxy();
        int NoOp(int input);
        void PutInnerProxy(object DispInnerProxy);
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class OuterDispProxy : IOuterDispProxy
    {
        private object sw;
        private object innerProxy;

        /// <summary>
        /// The host's outer proxy as the host sets it up: it holds the host's application and an
        /// inner proxy that hands out the same application.
        /// </summary>
        public OuterDispProxy()
        {
            sw = new HostStandIn.Application();
            innerProxy = new OuterDispProxy(sw);
        }

        private OuterDispProxy(object sw)
        {
            this.sw = sw;
        }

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
