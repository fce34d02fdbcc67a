/*
 * Turns COM connection-point callbacks for a motion study into .NET events, and declares a
 * COM-imported results class. DMotionStudyEvents_EventProvider holds a weak reference to the COM
 * object that raises the callbacks. On the first subscription it looks up that object's connection
 * point. For every handler added, it creates a DMotionStudyEvents_SinkHelper, registers it with
 * Advise, and keeps it in a shared list along with the cookie Advise returns. When the COM side
 * calls a sink method, the helper passes the arguments to the single delegate it was given and
 * returns that delegate's int result, or 0 if that delegate is unset. Removing the last handler
 * releases the connection point, so the next add starts again through Init;
 * CosmosMotionStudyResultsClass has no managed bodies, and the runtime routes its calls to the COM
 * class named by its Guid.
 */
namespace SolidWorks.Interop.zenvarix
{
    /// <summary>
    /// Sink object passed to IConnectionPoint.Advise, so the COM source calls these interface
    /// methods directly. The provider fills exactly one delegate field on each instance: the field
    /// for the event it was subscribed through. Every other callback on that instance finds its
    /// field null and returns 0. ClassInterfaceType.None stops the runtime from generating a class
    /// interface, so COM sees only the implemented event interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class DMotionStudyEvents_SinkHelper : DMotionStudyEvents
    {
        /// <summary>
        /// Handler targets, one per callback. They are public so the provider in this assembly can
        /// assign one after Advise succeeds. Each field stays null unless the matching event was
        /// subscribed through this particular helper.
        /// </summary>
        public DMotionStudyEvents_MotorTimeStepChangeNotifyEventHandler m_MotorTimeStepChangeNotifyDelegate;
        public DMotionStudyEvents_ForceTimeStepChangeNotifyEventHandler m_ForceTimeStepChangeNotifyDelegate;
        public DMotionStudyEvents_PartCollideNotifyEventHandler m_PartCollideNotifyDelegate;
        public DMotionStudyEvents_MotorOutputTimeStepChangeNotifyEventHandler m_MotorOutputTimeStepChangeNotifyDelegate;
        public DMotionStudyEvents_StartCalculateNotifyEventHandler m_StartCalculateNotifyDelegate;
        public DMotionStudyEvents_StopCalculateNotifyEventHandler m_StopCalculateNotifyDelegate;
        public DMotionStudyEvents_ForceOutputTimeStepChangeNotifyEventHandler m_ForceOutputTimeStepChangeNotifyDelegate;
        public DMotionStudyEvents_SpecialMotionEventNotifyEventHandler m_SpecialMotionEventNotifyDelegate;
        public DMotionStudyEvents_OutputTimeStepChangeNotifyEventHandler m_OutputTimeStepChangeNotifyDelegate;
        /// <summary>
        /// Cookie returned by Advise for this helper. The provider passes it back to Unadvise to
        /// disconnect this sink and no other. It stays 0 until Advise has succeeded.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Passes the callback through unchanged. Because c is by reference, any value the handler
        /// writes to it is what the COM caller reads back. With no handler the method returns 0 and
        /// leaves c as received.
        /// </summary>
        public int MotorTimeStepChangeNotify(string a, double b, ref double c)
        {
            if (this.m_MotorTimeStepChangeNotifyDelegate != null)
            {
                return this.m_MotorTimeStepChangeNotifyDelegate(a, b, ref c);
            }
            return 0;
        }

        /// <summary>
        /// Same pass-through as MotorTimeStepChangeNotify, but through the force delegate. The
        /// handler receives a, b and the by-reference c as given, and its return value becomes the
        /// callback's result.
        /// </summary>
        public int ForceTimeStepChangeNotify(string a, double b, ref double c)
        {
            if (this.m_ForceTimeStepChangeNotifyDelegate != null)
            {
                return this.m_ForceTimeStepChangeNotifyDelegate(a, b, ref c);
            }
            return 0;
        }

        /// <summary>
        /// Passes the double and six object arguments straight through with no conversion. The
        /// objects arrive in whatever form the interop marshaler produced, so the handler must cast
        /// them itself. Returns 0 when no collide handler is attached.
        /// </summary>
        public int PartCollideNotify(double a, object b, object c, object d, object e, object f, object g)
        {
            if (this.m_PartCollideNotifyDelegate != null)
            {
                return this.m_PartCollideNotifyDelegate(a, b, c, d, e, f, g);
            }
            return 0;
        }

        /// <summary>
        /// Only the last argument, g, is by reference, so a handler may replace that object and the
        /// new reference goes back to the COM caller. The arguments b through f are passed by
        /// value.
        /// </summary>
        public int MotorOutputTimeStepChangeNotify(double a, object b, object c, object d, object e, object f, ref object g)
        {
            if (this.m_MotorOutputTimeStepChangeNotifyDelegate != null)
            {
                return this.m_MotorOutputTimeStepChangeNotifyDelegate(a, b, c, d, e, f, ref g);
            }
            return 0;
        }

        /// <summary>
        /// Single-argument pass-through. The handler's int result goes back to the COM caller, or 0
        /// if no start handler is set.
        /// </summary>
        public int StartCalculateNotify(double a)
        {
            if (this.m_StartCalculateNotifyDelegate != null)
            {
                return this.m_StartCalculateNotifyDelegate(a);
            }
            return 0;
        }

        /// <summary>
        /// Pass-through for the stop callback. Without a handler it reports 0, the same default
        /// every method in this helper uses.
        /// </summary>
        public int StopCalculateNotify(double a)
        {
            if (this.m_StopCalculateNotifyDelegate != null)
            {
                return this.m_StopCalculateNotifyDelegate(a);
            }
            return 0;
        }

        /// <summary>
        /// Same shape as MotorOutputTimeStepChangeNotify: g is by reference and the handler may
        /// replace it. With no handler set, the method yields 0 and leaves g untouched.
        /// </summary>
        public int ForceOutputTimeStepChangeNotify(double a, object b, object c, object d, object e, object f, ref object g)
        {
            if (this.m_ForceOutputTimeStepChangeNotifyDelegate != null)
            {
                return this.m_ForceOutputTimeStepChangeNotifyDelegate(a, b, c, d, e, f, ref g);
            }
            return 0;
        }

        /// <summary>
        /// Passes a double and an int through with no range check on either, so any value the COM
        /// caller sends reaches the handler.
        /// </summary>
        public int SpecialMotionEventNotify(double a, int b)
        {
            if (this.m_SpecialMotionEventNotifyDelegate != null)
            {
                return this.m_SpecialMotionEventNotifyDelegate(a, b);
            }
            return 0;
        }

        /// <summary>
        /// Passes the single double to the output handler. Its result, or 0 when no handler is set,
        /// is what the COM side receives.
        /// </summary>
        public int OutputTimeStepChangeNotify(double a)
        {
            if (this.m_OutputTimeStepChangeNotifyDelegate != null)
            {
                return this.m_OutputTimeStepChangeNotifyDelegate(a);
            }
            return 0;
        }

        /// <summary>
        /// Internal, so only code in this assembly can construct a helper; the provider creates one
        /// per subscription. The assignments restate the field defaults: cookie 0 and every
        /// delegate null until the provider fills one in.
        /// </summary>
        internal DMotionStudyEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_MotorTimeStepChangeNotifyDelegate = null;
            this.m_ForceTimeStepChangeNotifyDelegate = null;
            this.m_PartCollideNotifyDelegate = null;
            this.m_MotorOutputTimeStepChangeNotifyDelegate = null;
            this.m_StartCalculateNotifyDelegate = null;
            this.m_StopCalculateNotifyDelegate = null;
            this.m_ForceOutputTimeStepChangeNotifyDelegate = null;
            this.m_SpecialMotionEventNotifyDelegate = null;
            this.m_OutputTimeStepChangeNotifyDelegate = null;
        }
    }

    internal sealed partial class DMotionStudyEvents_EventProvider : DMotionStudyEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Weak reference to the container given to the constructor, so the provider does not keep
        /// that COM object alive. Init reads Target and casts it, so the container must still exist
        /// at the first add; if it has been collected, Target is null and the call on it throws.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per subscribed handler, across all nine events, each with its own
        /// cookie. It is null before the first Init and again after the last handler is removed,
        /// which is why every remove accessor checks it for null.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point for the event interface. It is null before the first subscription and
        /// after the last removal, and each add accessor treats null as the signal to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Connects lazily. It asks the container for the connection point of the interface
        /// identified by gUID, then starts a new, empty helper list. It is called only from add
        /// accessors, while the lock on this is held.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint iConnectionPoint = null;
            // Interface identifier of the outgoing event interface, built from its 16 raw bytes.
            // The connection point found under it is the one the sink helpers are advised on, so
            // it has to be an interface those helpers implement.
            System.Guid gUID = new System.Guid(new byte[]{21, 144, 94, 145, 234, 241, 53, 74, 163, 130, 204, 71, 167, 159, 63, 213});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref gUID, out iConnectionPoint);
            // The out value is already typed as IConnectionPoint, so this cast only restates the
            // type before storing it.
            this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)iConnectionPoint;
            // This is the only place the list is created. After the last removal sets it to null,
            // the next add gets a fresh list here.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Event for the motor time-step callback. Every subscription gets its own helper and its
        /// own COM registration. Adding the same delegate twice therefore makes two Advise calls,
        /// and the COM source then calls both helpers, so the handler runs twice per callback.
        /// </summary>
        public event DMotionStudyEvents_MotorTimeStepChangeNotifyEventHandler MotorTimeStepChangeNotify
        {
            add
            {
                // Monitor.Enter sets lockTaken only once the lock is actually held. The finally
                // block therefore releases the lock only if it was acquired, even when Enter
                // itself is interrupted.
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    // This is either the first subscription or the first since the last removal
                    // released the connection point, so reconnect before advising.
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    var dMotionStudyEvents_SinkHelper = new DMotionStudyEvents_SinkHelper();
                    var dwCookie = 0;
                    // Advise runs before the delegate is stored, and the sink methods take no
                    // lock. A callback arriving in that gap finds the field null and returns 0. If
                    // Advise throws, the helper is never added to the list, and finally still
                    // releases the lock.
                    this.m_ConnectionPoint.Advise(dMotionStudyEvents_SinkHelper, out dwCookie);
                    // Storing the cookie on the helper is what later lets remove call Unadvise for
                    // this exact registration.
                    dMotionStudyEvents_SinkHelper.m_dwCookie = dwCookie;
                    dMotionStudyEvents_SinkHelper.m_MotorTimeStepChangeNotifyDelegate = value;
                    // The helper is listed only after Advise has succeeded, so every entry in the
                    // list has a live registration with its cookie.
                    this.m_aEventSinkHelpers.Add(dMotionStudyEvents_SinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Searches the list from the front for the first helper whose motor delegate equals
            // value. Delegate equality compares target and method, so a separately created
            // delegate for the same method and object also matches. Only one helper is removed per
            // call, so a handler added twice needs two removes.
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    // A null list means nothing is subscribed, either never or since the last
                    // removal, so removing does nothing.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // count is read once before the loop and is not refreshed after RemoveAt.
                        // That is harmless, because a removal returns at once and the stale value
                        // is then used only in the count <= 1 test.
                        var count = this.m_aEventSinkHelpers.Count;
                        var index = 0;
                        // The list can exist but be empty, for instance when Init ran but the
                        // following Advise threw. In that case there is nothing to search, so
                        // return.
                        if (0 >= count)
                        {
                            return;
                        }
                        while (true)
                        {
                            var dMotionStudyEvents_SinkHelper = (DMotionStudyEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Helpers created for other events have this field null, so they are
                            // skipped even if another of their fields holds the same delegate.
                            if (dMotionStudyEvents_SinkHelper.m_MotorTimeStepChangeNotifyDelegate != null && dMotionStudyEvents_SinkHelper.m_MotorTimeStepChangeNotifyDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Disconnects this helper using its stored cookie, so the COM
                                // source stops calling it.
                                this.m_ConnectionPoint.Unadvise(dMotionStudyEvents_SinkHelper.m_dwCookie);
                                // count is the size before RemoveAt, so count <= 1 means the list
                                // is now empty. With one subscriber, count is 1: the connection
                                // point is released and both fields reset, so the next add runs
                                // Init again. With count 3, two helpers stay connected and nothing
                                // is released.
                                if (count <= 1)
                                {
                                    // Releases the runtime callable wrapper's reference to the
                                    // connection point. The returned remaining count is discarded.
                                    _ = System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                return;
                            }
                            // Move to the next entry. Once indexes 0 through count-1 have all been
                            // checked without a match, the loop ends and the provider is left
                            // exactly as it was.
                            if (++index >= count)
                            {
                                break;
                            }
                        }
                    }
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

        /// <summary>
        /// Same add and remove flow as MotorTimeStepChangeNotify. Only the helper field differs,
        /// m_ForceTimeStepChangeNotifyDelegate, and that field is what lets remove tell these
        /// subscriptions apart from others in the shared list.
        /// </summary>
        public event DMotionStudyEvents_ForceTimeStepChangeNotifyEventHandler ForceTimeStepChangeNotify
        {
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    var dMotionStudyEvents_SinkHelper = new DMotionStudyEvents_SinkHelper();
                    var dwCookie = 0;
                    this.m_ConnectionPoint.Advise(dMotionStudyEvents_SinkHelper, out dwCookie);
                    dMotionStudyEvents_SinkHelper.m_dwCookie = dwCookie;
                    // The handler goes into the force field only, leaving the other eight fields
                    // of this helper null.
                    dMotionStudyEvents_SinkHelper.m_ForceTimeStepChangeNotifyDelegate = value;
                    this.m_aEventSinkHelpers.Add(dMotionStudyEvents_SinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        var count = this.m_aEventSinkHelpers.Count;
                        var index = 0;
                        if (0 >= count)
                        {
                            return;
                        }
                        while (true)
                        {
                            var dMotionStudyEvents_SinkHelper = (DMotionStudyEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Worked case: with the list holding [motor helper, force helper],
                            // removing the force handler gives count 2. Index 0 is skipped because
                            // its force field is null, index 1 matches and RemoveAt(1) runs, and
                            // since count is 2 the connection stays open for the motor helper.
                            if (dMotionStudyEvents_SinkHelper.m_ForceTimeStepChangeNotifyDelegate != null && dMotionStudyEvents_SinkHelper.m_ForceTimeStepChangeNotifyDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(dMotionStudyEvents_SinkHelper.m_dwCookie);
                                // The list is shared by all nine events, so count includes every
                                // event's helpers. A force handler removed while any other handler
                                // remains leaves the connection point open.
                                if (count <= 1)
                                {
                                    _ = System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                return;
                            }
                            if (++index >= count)
                            {
                                break;
                            }
                        }
                    }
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

        /// <summary>
        /// Event for the collide callback. It follows the same pattern, with handlers receiving the
        /// seven arguments the sink's PartCollideNotify passes through.
        /// </summary>
        public event DMotionStudyEvents_PartCollideNotifyEventHandler PartCollideNotify
        {
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    var dMotionStudyEvents_SinkHelper = new DMotionStudyEvents_SinkHelper();
                    var dwCookie = 0;
                    // Each added collide handler registers a separate sink, so a single callback
                    // from the COM source reaches each handler through its own helper.
                    this.m_ConnectionPoint.Advise(dMotionStudyEvents_SinkHelper, out dwCookie);
                    dMotionStudyEvents_SinkHelper.m_dwCookie = dwCookie;
                    dMotionStudyEvents_SinkHelper.m_PartCollideNotifyDelegate = value;
                    this.m_aEventSinkHelpers.Add(dMotionStudyEvents_SinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        var count = this.m_aEventSinkHelpers.Count;
                        var index = 0;
                        if (0 >= count)
                        {
                            return;
                        }
                        while (true)
                        {
                            var dMotionStudyEvents_SinkHelper = (DMotionStudyEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Matching looks only at the collide field. A delegate registered for
                            // a different event is never removed through this accessor.
                            if (dMotionStudyEvents_SinkHelper.m_PartCollideNotifyDelegate != null && dMotionStudyEvents_SinkHelper.m_PartCollideNotifyDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(dMotionStudyEvents_SinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    _ = System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                return;
                            }
                            if (++index >= count)
                            {
                                break;
                            }
                        }
                    }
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

        /// <summary>
        /// Event for the motor output callback, whose handler may replace the by-reference g
        /// argument. Subscription and removal follow the shared pattern, using
        /// m_MotorOutputTimeStepChangeNotifyDelegate.
        /// </summary>
        public event DMotionStudyEvents_MotorOutputTimeStepChangeNotifyEventHandler MotorOutputTimeStepChangeNotify
        {
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    var dMotionStudyEvents_SinkHelper = new DMotionStudyEvents_SinkHelper();
                    var dwCookie = 0;
                    this.m_ConnectionPoint.Advise(dMotionStudyEvents_SinkHelper, out dwCookie);
                    dMotionStudyEvents_SinkHelper.m_dwCookie = dwCookie;
                    // When several motor output handlers are attached, each sits on its own
                    // helper, so each receives and may change its own g.
                    dMotionStudyEvents_SinkHelper.m_MotorOutputTimeStepChangeNotifyDelegate = value;
                    this.m_aEventSinkHelpers.Add(dMotionStudyEvents_SinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        var count = this.m_aEventSinkHelpers.Count;
                        var index = 0;
                        if (0 >= count)
                        {
                            return;
                        }
                        while (true)
                        {
                            var dMotionStudyEvents_SinkHelper = (DMotionStudyEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // A value equal to a handler subscribed to MotorTimeStepChangeNotify
                            // does not match here, because that helper's motor output field is
                            // null.
                            if (dMotionStudyEvents_SinkHelper.m_MotorOutputTimeStepChangeNotifyDelegate != null && dMotionStudyEvents_SinkHelper.m_MotorOutputTimeStepChangeNotifyDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(dMotionStudyEvents_SinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    _ = System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                return;
                            }
                            if (++index >= count)
                            {
                                break;
                            }
                        }
                    }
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

        /// <summary>
        /// Event for the start callback, which carries a single double. Its accessors lock and
        /// connect the same way as the others.
        /// </summary>
        public event DMotionStudyEvents_StartCalculateNotifyEventHandler StartCalculateNotify
        {
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    var dMotionStudyEvents_SinkHelper = new DMotionStudyEvents_SinkHelper();
                    var dwCookie = 0;
                    // The lock is on this and shared with every other accessor, so adds and
                    // removes for different events run one at a time against the same list and
                    // connection point.
                    this.m_ConnectionPoint.Advise(dMotionStudyEvents_SinkHelper, out dwCookie);
                    dMotionStudyEvents_SinkHelper.m_dwCookie = dwCookie;
                    dMotionStudyEvents_SinkHelper.m_StartCalculateNotifyDelegate = value;
                    this.m_aEventSinkHelpers.Add(dMotionStudyEvents_SinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        var count = this.m_aEventSinkHelpers.Count;
                        var index = 0;
                        if (0 >= count)
                        {
                            return;
                        }
                        while (true)
                        {
                            var dMotionStudyEvents_SinkHelper = (DMotionStudyEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Only the start field is compared. Equality follows the delegate's
                            // target and method, not the object identity of the delegate instance.
                            if (dMotionStudyEvents_SinkHelper.m_StartCalculateNotifyDelegate != null && dMotionStudyEvents_SinkHelper.m_StartCalculateNotifyDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(dMotionStudyEvents_SinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // Reached only when this was the last helper in the whole
                                    // list, whatever event the other helpers were for.
                                    _ = System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                return;
                            }
                            if (++index >= count)
                            {
                                break;
                            }
                        }
                    }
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

        /// <summary>
        /// Event for the stop callback. Its lifecycle is identical to StartCalculateNotify, but it
        /// stores and matches through m_StopCalculateNotifyDelegate.
        /// </summary>
        public event DMotionStudyEvents_StopCalculateNotifyEventHandler StopCalculateNotify
        {
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    var dMotionStudyEvents_SinkHelper = new DMotionStudyEvents_SinkHelper();
                    var dwCookie = 0;
                    // The cookie from this Advise is unique to the new helper, so removing this
                    // handler later disconnects only this sink.
                    this.m_ConnectionPoint.Advise(dMotionStudyEvents_SinkHelper, out dwCookie);
                    dMotionStudyEvents_SinkHelper.m_dwCookie = dwCookie;
                    dMotionStudyEvents_SinkHelper.m_StopCalculateNotifyDelegate = value;
                    this.m_aEventSinkHelpers.Add(dMotionStudyEvents_SinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        var count = this.m_aEventSinkHelpers.Count;
                        var index = 0;
                        if (0 >= count)
                        {
                            return;
                        }
                        while (true)
                        {
                            var dMotionStudyEvents_SinkHelper = (DMotionStudyEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if (dMotionStudyEvents_SinkHelper.m_StopCalculateNotifyDelegate != null && dMotionStudyEvents_SinkHelper.m_StopCalculateNotifyDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(dMotionStudyEvents_SinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // After release, m_ConnectionPoint is null, so the next add to
                                    // any of the nine events goes through Init and
                                    // FindConnectionPoint again.
                                    _ = System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                return;
                            }
                            if (++index >= count)
                            {
                                break;
                            }
                        }
                    }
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

        /// <summary>
        /// Event for the force output callback, whose handler may replace g. It is stored and
        /// matched through m_ForceOutputTimeStepChangeNotifyDelegate.
        /// </summary>
        public event DMotionStudyEvents_ForceOutputTimeStepChangeNotifyEventHandler ForceOutputTimeStepChangeNotify
        {
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    var dMotionStudyEvents_SinkHelper = new DMotionStudyEvents_SinkHelper();
                    var dwCookie = 0;
                    this.m_ConnectionPoint.Advise(dMotionStudyEvents_SinkHelper, out dwCookie);
                    dMotionStudyEvents_SinkHelper.m_dwCookie = dwCookie;
                    // The other eight delegate fields of this helper stay null, so it answers
                    // every other callback with 0.
                    dMotionStudyEvents_SinkHelper.m_ForceOutputTimeStepChangeNotifyDelegate = value;
                    this.m_aEventSinkHelpers.Add(dMotionStudyEvents_SinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        var count = this.m_aEventSinkHelpers.Count;
                        var index = 0;
                        if (0 >= count)
                        {
                            return;
                        }
                        while (true)
                        {
                            var dMotionStudyEvents_SinkHelper = (DMotionStudyEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if (dMotionStudyEvents_SinkHelper.m_ForceOutputTimeStepChangeNotifyDelegate != null && dMotionStudyEvents_SinkHelper.m_ForceOutputTimeStepChangeNotifyDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(dMotionStudyEvents_SinkHelper.m_dwCookie);
                                // Removing a handler that was never added scans the whole list,
                                // finds no match and returns without touching the connection
                                // point.
                                if (count <= 1)
                                {
                                    _ = System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                return;
                            }
                            if (++index >= count)
                            {
                                break;
                            }
                        }
                    }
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

        /// <summary>
        /// Event for the special motion callback, which carries a double and an int. It uses the
        /// same per-handler helper and cookie scheme.
        /// </summary>
        public event DMotionStudyEvents_SpecialMotionEventNotifyEventHandler SpecialMotionEventNotify
        {
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    var dMotionStudyEvents_SinkHelper = new DMotionStudyEvents_SinkHelper();
                    var dwCookie = 0;
                    this.m_ConnectionPoint.Advise(dMotionStudyEvents_SinkHelper, out dwCookie);
                    dMotionStudyEvents_SinkHelper.m_dwCookie = dwCookie;
                    // The int argument is not filtered anywhere here, so every value the COM
                    // source sends reaches this handler.
                    dMotionStudyEvents_SinkHelper.m_SpecialMotionEventNotifyDelegate = value;
                    this.m_aEventSinkHelpers.Add(dMotionStudyEvents_SinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        var count = this.m_aEventSinkHelpers.Count;
                        var index = 0;
                        if (0 >= count)
                        {
                            return;
                        }
                        while (true)
                        {
                            var dMotionStudyEvents_SinkHelper = (DMotionStudyEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Worked case: with two helpers both holding this same special-motion
                            // delegate, the first remove matches index 0 and returns. The second
                            // helper stays connected until a second remove.
                            if (dMotionStudyEvents_SinkHelper.m_SpecialMotionEventNotifyDelegate != null && dMotionStudyEvents_SinkHelper.m_SpecialMotionEventNotifyDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(dMotionStudyEvents_SinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    _ = System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                return;
                            }
                            if (++index >= count)
                            {
                                break;
                            }
                        }
                    }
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

        /// <summary>
        /// Event for the output callback, which carries a single double. Like the others, it stores
        /// one handler per helper.
        /// </summary>
        public event DMotionStudyEvents_OutputTimeStepChangeNotifyEventHandler OutputTimeStepChangeNotify
        {
            add
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    var dMotionStudyEvents_SinkHelper = new DMotionStudyEvents_SinkHelper();
                    var dwCookie = 0;
                    // Advise is called on the connection point found by Init, which is non-null
                    // here because the null check above either found it set or just ran Init.
                    this.m_ConnectionPoint.Advise(dMotionStudyEvents_SinkHelper, out dwCookie);
                    dMotionStudyEvents_SinkHelper.m_dwCookie = dwCookie;
                    dMotionStudyEvents_SinkHelper.m_OutputTimeStepChangeNotifyDelegate = value;
                    this.m_aEventSinkHelpers.Add(dMotionStudyEvents_SinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        var count = this.m_aEventSinkHelpers.Count;
                        var index = 0;
                        if (0 >= count)
                        {
                            return;
                        }
                        while (true)
                        {
                            var dMotionStudyEvents_SinkHelper = (DMotionStudyEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if (dMotionStudyEvents_SinkHelper.m_OutputTimeStepChangeNotifyDelegate != null && dMotionStudyEvents_SinkHelper.m_OutputTimeStepChangeNotifyDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(dMotionStudyEvents_SinkHelper.m_dwCookie);
                                // Worked case: with one output handler as the only subscriber,
                                // count is 1. RemoveAt empties the list, Unadvise disconnects the
                                // sink, and the release below drops the connection point.
                                if (count <= 1)
                                {
                                    _ = System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                return;
                            }
                            if (++index >= count)
                            {
                                break;
                            }
                        }
                    }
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

        /// <summary>
        /// The container must implement IConnectionPointContainer, or this cast throws
        /// InvalidCastException when the provider is constructed. No connection is made here; the
        /// first add does that through Init.
        /// </summary>
        public DMotionStudyEvents_EventProvider(object container)
        {
            // Passing false creates a short weak reference, which stops tracking the container
            // once it becomes eligible for finalization.
            this.m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
        }

        /// <summary>
        /// C# code cannot call Finalize directly, so it is invoked through reflection.
        /// MethodInfo.Invoke dispatches virtually, so it runs this instance's own Finalize.
        /// </summary>
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // After that finalization logic has run once, SuppressFinalize stops the garbage
            // collector from running it a second time.
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// COM-imported creatable class identified by its Guid; constructing it creates the COM object
    /// through interop. Its methods are extern with InternalCall, so the runtime forwards each call
    /// to that object. A failing HRESULT comes back as an exception rather than a return value, and
    /// the DispId values 1 to 9 identify each member to late-bound IDispatch callers.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("AB6F00F9-03B8-4469-992B-4D4BF8213106")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class CosmosMotionStudyResultsClass : ICosmosMotionStudyResults, CosmosMotionStudyResults
    {
        /// <summary>
        /// Returns the int the COM object reports, with no managed validation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern int GetPlotCount();

        /// <summary>
        /// The result is marshaled as a VARIANT and converted to an object, so the caller gets
        /// whatever type the VARIANT held and must check it before casting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetPlotFeatures();

        /// <summary>
        /// Takes an in-only int and returns a dispatch object. Callers cast the result to the
        /// interface they expect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object IGetPlotFeatures([System.Runtime.InteropServices.In] int Count);

        /// <summary>
        /// The plot feature goes across as IDispatch and the file name as a BSTR. The bool result
        /// is the COM method's own success flag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern bool ExportCSVFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch), System.Runtime.InteropServices.In] object PlotFeature, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string FileName);

        /// <summary>
        /// Returns a new dispatch object from the COM side. InsertPlotFeature's first argument is
        /// marshaled as the same IDispatch kind.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object CreatePlotFeatureData();

        /// <summary>
        /// Like CreatePlotFeatureData, it returns a dispatch object created by the COM object, here
        /// for the X axis.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object CreatePlotXAxisFeatureData();

        /// <summary>
        /// The Y-axis counterpart of CreatePlotXAxisFeatureData, also marshaled as IDispatch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object CreatePlotYAxisFeatureData();

        /// <summary>
        /// All three arguments are in-only and marshaled as IDispatch, so each must be a
        /// COM-visible object or null. The result comes back as a dispatch object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object InsertPlotFeature([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch), System.Runtime.InteropServices.In] object PlotFeatureData, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch), System.Runtime.InteropServices.In] object PlotXFeatureData, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch), System.Runtime.InteropServices.In] object PlotYFeatureData);

        /// <summary>
        /// The first two arguments are marshaled as IDispatch and the third as a VARIANT. The
        /// result is returned as a dispatch object for the caller to cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetValues([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch), System.Runtime.InteropServices.In] object PlotFeatureData, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch), System.Runtime.InteropServices.In] object PlotXFeatureData, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.In] object PlotYFeatureData);
    }
}
