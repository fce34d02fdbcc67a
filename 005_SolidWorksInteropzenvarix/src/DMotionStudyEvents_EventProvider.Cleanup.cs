namespace SolidWorks.Interop.zenvarix
{
    internal sealed partial class DMotionStudyEvents_EventProvider
    {
        /// <summary>
        /// The finalizer that Dispose runs: unadvises every sink still listed and releases the
        /// connection point, as the last remove does, so the next add starts again with Init. An
        /// exception leaving a finalizer would end the process, so none does.
        /// </summary>
        ~DMotionStudyEvents_EventProvider()
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint != null)
                {
                    foreach (DMotionStudyEvents_SinkHelper dMotionStudyEvents_SinkHelper in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(dMotionStudyEvents_SinkHelper.m_dwCookie);
                    }
                    _ = System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
    }
}
