using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace SolidWorks.Interop.lanrolio
{
    internal sealed partial class DAssemblyDocEvents_EventProvider
    {
        // Held weakly, so the provider does not keep the document alive.
        private WeakReference m_wkConnectionPointContainer;

        // One sink per subscribed handler of any event; null before the first add and after the
        // last remove.
        private ArrayList m_aEventSinkHelpers;

        private IConnectionPoint m_ConnectionPoint;

        // Finds the document's connection point for DAssemblyDocEvents and starts an empty sink
        // list. Runs under the provider's lock from an add.
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            Guid riid = typeof(DAssemblyDocEvents).GUID;
            ((IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        // Unadvises every sink still listed and releases the connection point, as the last remove
        // does, so the next add starts again with Init.
        private void Cleanup()
        {
            bool lockToken = false;
            try
            {
                Monitor.Enter(this, ref lockToken);
                if (this.m_ConnectionPoint != null)
                {
                    foreach (DAssemblyDocEvents_SinkHelper aEventSink in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(aEventSink.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                if (lockToken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        // An exception leaving a finalizer would end the process.
        ~DAssemblyDocEvents_EventProvider()
        {
            try
            {
                this.Cleanup();
            }
            catch (Exception)
            {
            }
        }
    }
}
