/*
 * Exposes assembly-document notifications from a COM connection point as .NET events. Every add
 * accessor creates a new DAssemblyDocEvents_SinkHelper, advises it on m_ConnectionPoint, and
 * stores the returned cookie and the caller's delegate in that sink before appending it to
 * m_aEventSinkHelpers. Every remove accessor scans that shared list for the first sink whose field
 * for the same event equals the delegate passed in, drops it from the list and unadvises its
 * cookie. All events share one list and one connection point: the first add finds
 * m_ConnectionPoint null and calls Init, and removing the last sink of any event releases the
 * connection point and nulls both fields. Every accessor locks on the provider instance itself, so
 * subscription changes from different threads run one at a time.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace SolidWorks.Interop.lanrolio
{
    internal sealed partial class DAssemblyDocEvents_EventProvider : DAssemblyDocEvents_Event, IDisposable
    {
        /// <summary>
        /// Each subscription gets its own sink and its own Advise call instead of being folded into
        /// one multicast delegate. Subscribing the same handler twice therefore produces two sinks
        /// with two cookies, and each remove call takes out only one of them.
        /// </summary>
        public event DAssemblyDocEvents_FeatureManagerTabActivatedPreNotifyEventHandler FeatureManagerTabActivatedPreNotify
        {
            add
            {
                DAssemblyDocEvents_SinkHelper aEventSink;
                int intCookie;
                // Monitor.Enter sets lockToken to true only once the lock is really taken, so the
                // finally block calls Exit only when the monitor is held; calling Exit without
                // owning it would raise SynchronizationLockException.
                bool lockToken = false;
                try
                {
                    // Every add and remove accessor on the provider locks this same object, so
                    // they are serialized against each other; any outside code that locks on the
                    // provider instance waits in the same queue.
                    Monitor.Enter(this, ref lockToken);
                    // m_ConnectionPoint is null before the first subscription and again after the
                    // last sink was removed. The lines below use m_ConnectionPoint and
                    // m_aEventSinkHelpers with no further null checks, so Init must leave both
                    // non-null.
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    // One sink per subscription means a sink holds exactly one delegate and one
                    // cookie, which is what lets remove disconnect a single subscription without
                    // touching the others.
                    aEventSink = new DAssemblyDocEvents_SinkHelper();
                    intCookie = 0;
                    // Advise runs before the sink is stored, so if it throws, the list is
                    // unchanged and no sink without a cookie is ever kept; the out cookie is the
                    // only handle Unadvise accepts later.
                    this.m_ConnectionPoint.Advise(aEventSink, out intCookie);
                    // The cookie, the delegate and the list entry are all written while the lock
                    // is still held, so a concurrent remove never sees this sink half filled in.
                    aEventSink.m_dwCookie = intCookie;
                    aEventSink.m_FeatureManagerTabActivatedPreNotifyDelegate = value;
                    this.m_aEventSinkHelpers.Add(aEventSink);
                }
                finally
                {
                    if (lockToken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            // Removal is by delegate equality, not by cookie: the caller passes the same handler
            // it added, and the loop finds the sink that carries it.
            remove
            {
                int intEventSinkCount;
                int i;
                DAssemblyDocEvents_SinkHelper aEventSink;
                bool lockToken = false;
                try
                {
                    Monitor.Enter(this, ref lockToken);
                    // A null list means nothing is subscribed, either because no add has run yet
                    // or because the last sink was removed; remove then does nothing and raises no
                    // error.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // The count is read once before the loop and checked after RemoveAt, so it
                        // is the size before removal. The loop breaks right after the single
                        // removal, so the index shift that RemoveAt causes is never seen.
                        intEventSinkCount = this.m_aEventSinkHelpers.Count;
                        for (i = 0; i < intEventSinkCount; i++)
                        {
                            aEventSink = (DAssemblyDocEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            // The null test skips sinks that were added through other events'
                            // accessors, which never assign this field. Delegate Equals compares
                            // target and method (and the whole invocation list for multicast
                            // delegates), so a new delegate instance wrapping the same method on
                            // the same object also matches.
                            if (aEventSink.m_FeatureManagerTabActivatedPreNotifyDelegate != null && aEventSink.m_FeatureManagerTabActivatedPreNotifyDelegate.Equals(value))
                            {
                                // Only the first matching sink in list order is removed, which is
                                // the earliest such subscription still present.
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                // Unadvise takes the cookie that Advise returned for this sink, so
                                // only this sink is disconnected and the others keep receiving
                                // calls.
                                this.m_ConnectionPoint.Unadvise(aEventSink.m_dwCookie);
                                // intEventSinkCount counts sinks of all events before removal, so
                                // a value of 1 means the list has just become empty. Example: one
                                // handler here and one on PublishTo3DPDFNotify gives 2, so this
                                // removal keeps the connection point; removing the other one later
                                // reads 1 and releases it.
                                if (intEventSinkCount <= 1)
                                {
                                    // ReleaseComObject drops the runtime callable wrapper's
                                    // reference to the connection point. Both fields are then
                                    // nulled together, so the next add sees null and calls Init
                                    // again, and the next remove returns early.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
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
        }

        /// <summary>
        /// Same subscription scheme as FeatureManagerTabActivatedPreNotify. The only difference is
        /// the sink field, m_FeatureManagerTabActivatedNotifyDelegate, which add writes and remove
        /// matches on.
        /// </summary>
        public event DAssemblyDocEvents_FeatureManagerTabActivatedNotifyEventHandler FeatureManagerTabActivatedNotify
        {
            add
            {
                DAssemblyDocEvents_SinkHelper aEventSink;
                int intCookie;
                bool lockToken = false;
                try
                {
                    Monitor.Enter(this, ref lockToken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    aEventSink = new DAssemblyDocEvents_SinkHelper();
                    intCookie = 0;
                    // Advise is a call into the COM host made while the provider's monitor is
                    // held, so a slow host call delays every other subscribe and unsubscribe on
                    // this provider until it returns.
                    this.m_ConnectionPoint.Advise(aEventSink, out intCookie);
                    aEventSink.m_dwCookie = intCookie;
                    aEventSink.m_FeatureManagerTabActivatedNotifyDelegate = value;
                    this.m_aEventSinkHelpers.Add(aEventSink);
                }
                finally
                {
                    if (lockToken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                int intEventSinkCount;
                int i;
                DAssemblyDocEvents_SinkHelper aEventSink;
                bool lockToken = false;
                try
                {
                    Monitor.Enter(this, ref lockToken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        intEventSinkCount = this.m_aEventSinkHelpers.Count;
                        for (i = 0; i < intEventSinkCount; i++)
                        {
                            aEventSink = (DAssemblyDocEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            // Matching reads only this event's field of each sink, so a handler
                            // added through FeatureManagerTabActivatedPreNotify is never taken out
                            // by this accessor, even when it wraps the same method.
                            if (aEventSink.m_FeatureManagerTabActivatedNotifyDelegate != null && aEventSink.m_FeatureManagerTabActivatedNotifyDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(aEventSink.m_dwCookie);
                                // Example: with three sinks in the list, this removal reads a
                                // count of 3 and skips the release, leaving two sinks; only a
                                // removal that starts from a count of 1 reaches ReleaseComObject.
                                if (intEventSinkCount <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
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
        }

        /// <summary>
        /// Unsubscribing a handler that was never added walks the whole list, finds no match, and
        /// leaves both the list and the connection point untouched.
        /// </summary>
        public event DAssemblyDocEvents_PublishTo3DPDFNotifyEventHandler PublishTo3DPDFNotify
        {
            add
            {
                DAssemblyDocEvents_SinkHelper aEventSink;
                int intCookie;
                bool lockToken = false;
                try
                {
                    Monitor.Enter(this, ref lockToken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    aEventSink = new DAssemblyDocEvents_SinkHelper();
                    intCookie = 0;
                    this.m_ConnectionPoint.Advise(aEventSink, out intCookie);
                    aEventSink.m_dwCookie = intCookie;
                    // value is stored as given. A null handler still gets an advised sink and a
                    // cookie, but no remove call can match it, because remove skips sinks whose
                    // field is null.
                    aEventSink.m_PublishTo3DPDFNotifyDelegate = value;
                    this.m_aEventSinkHelpers.Add(aEventSink);
                }
                finally
                {
                    if (lockToken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                int intEventSinkCount;
                int i;
                DAssemblyDocEvents_SinkHelper aEventSink;
                bool lockToken = false;
                try
                {
                    Monitor.Enter(this, ref lockToken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        intEventSinkCount = this.m_aEventSinkHelpers.Count;
                        for (i = 0; i < intEventSinkCount; i++)
                        {
                            aEventSink = (DAssemblyDocEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            // The stored delegate's Equals is called with value, and a delegate
                            // never equals null, so removing null matches nothing and returns
                            // quietly.
                            if (aEventSink.m_PublishTo3DPDFNotifyDelegate != null && aEventSink.m_PublishTo3DPDFNotifyDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(aEventSink.m_dwCookie);
                                if (intEventSinkCount <= 1)
                                {
                                    // This release is reached by removing the last sink through
                                    // any event, not only through this one; the connection point
                                    // does not belong to a particular event.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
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
        }

        /// <summary>
        /// Adding the same handler twice gives two list entries. One remove takes the first of them
        /// and a second remove is needed for the other, which matches the usual += and -= counting
        /// of .NET events.
        /// </summary>
        public event DAssemblyDocEvents_AddMatePostNotify2EventHandler AddMatePostNotify2
        {
            add
            {
                DAssemblyDocEvents_SinkHelper aEventSink;
                int intCookie;
                bool lockToken = false;
                try
                {
                    Monitor.Enter(this, ref lockToken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    aEventSink = new DAssemblyDocEvents_SinkHelper();
                    intCookie = 0;
                    // If Advise throws, the exception leaves the accessor after the finally has
                    // released the lock. m_ConnectionPoint stays set, so a later add reuses it
                    // without calling Init again.
                    this.m_ConnectionPoint.Advise(aEventSink, out intCookie);
                    aEventSink.m_dwCookie = intCookie;
                    aEventSink.m_AddMatePostNotify2Delegate = value;
                    this.m_aEventSinkHelpers.Add(aEventSink);
                }
                finally
                {
                    if (lockToken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                int intEventSinkCount;
                int i;
                DAssemblyDocEvents_SinkHelper aEventSink;
                bool lockToken = false;
                try
                {
                    Monitor.Enter(this, ref lockToken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        intEventSinkCount = this.m_aEventSinkHelpers.Count;
                        for (i = 0; i < intEventSinkCount; i++)
                        {
                            aEventSink = (DAssemblyDocEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            if (aEventSink.m_AddMatePostNotify2Delegate != null && aEventSink.m_AddMatePostNotify2Delegate.Equals(value))
                            {
                                // RemoveAt runs before Unadvise, both under the lock, so no other
                                // accessor can find this sink in the list while its cookie is
                                // being disconnected.
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(aEventSink.m_dwCookie);
                                if (intEventSinkCount <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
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
        }

        /// <summary>
        /// Subscriptions to this event share the list and the connection point with every other
        /// event here, so adding a handler to it also keeps the connection point alive for them.
        /// </summary>
        public event DAssemblyDocEvents_ComponentStateChangeNotify3EventHandler ComponentStateChangeNotify3
        {
            add
            {
                DAssemblyDocEvents_SinkHelper aEventSink;
                int intCookie;
                bool lockToken = false;
                try
                {
                    Monitor.Enter(this, ref lockToken);
                    if (this.m_ConnectionPoint == null)
                    {
                        // Init runs inside the lock, so two threads adding their first handlers at
                        // the same time cannot both find m_ConnectionPoint null and call Init
                        // twice.
                        this.Init();
                    }
                    aEventSink = new DAssemblyDocEvents_SinkHelper();
                    intCookie = 0;
                    this.m_ConnectionPoint.Advise(aEventSink, out intCookie);
                    aEventSink.m_dwCookie = intCookie;
                    aEventSink.m_ComponentStateChangeNotify3Delegate = value;
                    this.m_aEventSinkHelpers.Add(aEventSink);
                }
                finally
                {
                    if (lockToken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                int intEventSinkCount;
                int i;
                DAssemblyDocEvents_SinkHelper aEventSink;
                bool lockToken = false;
                try
                {
                    Monitor.Enter(this, ref lockToken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        intEventSinkCount = this.m_aEventSinkHelpers.Count;
                        for (i = 0; i < intEventSinkCount; i++)
                        {
                            // The cast holds because every add accessor appends only
                            // DAssemblyDocEvents_SinkHelper objects to this list.
                            aEventSink = (DAssemblyDocEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            if (aEventSink.m_ComponentStateChangeNotify3Delegate != null && aEventSink.m_ComponentStateChangeNotify3Delegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(aEventSink.m_dwCookie);
                                if (intEventSinkCount <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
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
        }

        /// <summary>
        /// Example: handlers A and then B are added here, giving the list [sink A, sink B] with
        /// cookies c1 and c2. Removing B reads a count of 2, skips sink A because A does not equal
        /// B, removes index 1, unadvises c2, and keeps the connection point because 2 is more than
        /// 1.
        /// </summary>
        public event DAssemblyDocEvents_RenameDisplayTitleNotifyEventHandler RenameDisplayTitleNotify
        {
            add
            {
                DAssemblyDocEvents_SinkHelper aEventSink;
                int intCookie;
                bool lockToken = false;
                try
                {
                    Monitor.Enter(this, ref lockToken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    aEventSink = new DAssemblyDocEvents_SinkHelper();
                    intCookie = 0;
                    this.m_ConnectionPoint.Advise(aEventSink, out intCookie);
                    aEventSink.m_dwCookie = intCookie;
                    // Setting the delegate after Advise is what ties the cookie to this handler;
                    // the sink keeps the delegate that remove compares against.
                    aEventSink.m_RenameDisplayTitleNotifyDelegate = value;
                    this.m_aEventSinkHelpers.Add(aEventSink);
                }
                finally
                {
                    if (lockToken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                int intEventSinkCount;
                int i;
                DAssemblyDocEvents_SinkHelper aEventSink;
                bool lockToken = false;
                try
                {
                    Monitor.Enter(this, ref lockToken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        intEventSinkCount = this.m_aEventSinkHelpers.Count;
                        for (i = 0; i < intEventSinkCount; i++)
                        {
                            aEventSink = (DAssemblyDocEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            if (aEventSink.m_RenameDisplayTitleNotifyDelegate != null && aEventSink.m_RenameDisplayTitleNotifyDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                // The cookie is read from the sink object after it has left the
                                // list; the local aEventSink still refers to it, so the value
                                // stays available.
                                this.m_ConnectionPoint.Unadvise(aEventSink.m_dwCookie);
                                if (intEventSinkCount <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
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
        }

        /// <summary>
        /// As with the other events, every subscription here is its own advised sink, so the number
        /// of Advise calls on the connection point equals the number of live subscriptions across
        /// all events.
        /// </summary>
        public event DAssemblyDocEvents_ActiveAnnotationViewChangeNotifyEventHandler ActiveAnnotationViewChangeNotify
        {
            add
            {
                DAssemblyDocEvents_SinkHelper aEventSink;
                int intCookie;
                bool lockToken = false;
                try
                {
                    Monitor.Enter(this, ref lockToken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    aEventSink = new DAssemblyDocEvents_SinkHelper();
                    intCookie = 0;
                    this.m_ConnectionPoint.Advise(aEventSink, out intCookie);
                    aEventSink.m_dwCookie = intCookie;
                    aEventSink.m_ActiveAnnotationViewChangeNotifyDelegate = value;
                    // Appending keeps subscriptions in the order they were added, and remove
                    // relies on that order when it picks the first match among duplicates.
                    this.m_aEventSinkHelpers.Add(aEventSink);
                }
                finally
                {
                    if (lockToken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                int intEventSinkCount;
                int i;
                DAssemblyDocEvents_SinkHelper aEventSink;
                bool lockToken = false;
                try
                {
                    // Taking the same monitor as the add accessors means a remove cannot run while
                    // an add is between Advise and storing its sink.
                    Monitor.Enter(this, ref lockToken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        intEventSinkCount = this.m_aEventSinkHelpers.Count;
                        for (i = 0; i < intEventSinkCount; i++)
                        {
                            aEventSink = (DAssemblyDocEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            if (aEventSink.m_ActiveAnnotationViewChangeNotifyDelegate != null && aEventSink.m_ActiveAnnotationViewChangeNotifyDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(aEventSink.m_dwCookie);
                                if (intEventSinkCount <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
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
        }

        /// <summary>
        /// Add and remove here follow the shared scheme; a handler has to be removed through this
        /// event, because only this event's accessors read m_DisplayPaneExpandNotifyDelegate.
        /// </summary>
        public event DAssemblyDocEvents_DisplayPaneExpandNotifyEventHandler DisplayPaneExpandNotify
        {
            add
            {
                DAssemblyDocEvents_SinkHelper aEventSink;
                int intCookie;
                bool lockToken = false;
                try
                {
                    Monitor.Enter(this, ref lockToken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    aEventSink = new DAssemblyDocEvents_SinkHelper();
                    intCookie = 0;
                    this.m_ConnectionPoint.Advise(aEventSink, out intCookie);
                    aEventSink.m_dwCookie = intCookie;
                    aEventSink.m_DisplayPaneExpandNotifyDelegate = value;
                    this.m_aEventSinkHelpers.Add(aEventSink);
                }
                finally
                {
                    if (lockToken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                int intEventSinkCount;
                int i;
                DAssemblyDocEvents_SinkHelper aEventSink;
                bool lockToken = false;
                try
                {
                    Monitor.Enter(this, ref lockToken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        intEventSinkCount = this.m_aEventSinkHelpers.Count;
                        for (i = 0; i < intEventSinkCount; i++)
                        {
                            aEventSink = (DAssemblyDocEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            if (aEventSink.m_DisplayPaneExpandNotifyDelegate != null && aEventSink.m_DisplayPaneExpandNotifyDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                // After Unadvise the host is told to stop calling this sink for
                                // that cookie; the sink object itself is simply no longer
                                // referenced by the list.
                                this.m_ConnectionPoint.Unadvise(aEventSink.m_dwCookie);
                                if (intEventSinkCount <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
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
        }

        /// <summary>
        /// m_DisplayPaneCollapseNotifyDelegate is separate from the DisplayPaneExpandNotify field,
        /// so one handler attached to both events occupies two sinks and needs two remove calls,
        /// one through each event.
        /// </summary>
        public event DAssemblyDocEvents_DisplayPaneCollapseNotifyEventHandler DisplayPaneCollapseNotify
        {
            add
            {
                DAssemblyDocEvents_SinkHelper aEventSink;
                int intCookie;
                bool lockToken = false;
                try
                {
                    Monitor.Enter(this, ref lockToken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    aEventSink = new DAssemblyDocEvents_SinkHelper();
                    intCookie = 0;
                    this.m_ConnectionPoint.Advise(aEventSink, out intCookie);
                    aEventSink.m_dwCookie = intCookie;
                    aEventSink.m_DisplayPaneCollapseNotifyDelegate = value;
                    this.m_aEventSinkHelpers.Add(aEventSink);
                }
                finally
                {
                    if (lockToken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                int intEventSinkCount;
                int i;
                DAssemblyDocEvents_SinkHelper aEventSink;
                bool lockToken = false;
                try
                {
                    Monitor.Enter(this, ref lockToken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        intEventSinkCount = this.m_aEventSinkHelpers.Count;
                        for (i = 0; i < intEventSinkCount; i++)
                        {
                            aEventSink = (DAssemblyDocEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            if (aEventSink.m_DisplayPaneCollapseNotifyDelegate != null && aEventSink.m_DisplayPaneCollapseNotifyDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(aEventSink.m_dwCookie);
                                // Comparing the count before removal against 1 relies on break
                                // following right after; without the break the loop would continue
                                // with a shorter list but keep using the old count.
                                if (intEventSinkCount <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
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
        }

        /// <summary>
        /// Same scheme again: a sink per handler, matching by delegate equality, and release of the
        /// shared connection point when the list empties.
        /// </summary>
        public event DAssemblyDocEvents_LargeDesignReviewStateChangeNotifyEventHandler LargeDesignReviewStateChangeNotify
        {
            add
            {
                DAssemblyDocEvents_SinkHelper aEventSink;
                int intCookie;
                bool lockToken = false;
                try
                {
                    Monitor.Enter(this, ref lockToken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    aEventSink = new DAssemblyDocEvents_SinkHelper();
                    intCookie = 0;
                    this.m_ConnectionPoint.Advise(aEventSink, out intCookie);
                    aEventSink.m_dwCookie = intCookie;
                    aEventSink.m_LargeDesignReviewStateChangeNotifyDelegate = value;
                    // m_aEventSinkHelpers is never null at this point, since either it was already
                    // set or Init has just run; the add accessors depend on that.
                    this.m_aEventSinkHelpers.Add(aEventSink);
                }
                finally
                {
                    if (lockToken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                int intEventSinkCount;
                int i;
                DAssemblyDocEvents_SinkHelper aEventSink;
                bool lockToken = false;
                try
                {
                    Monitor.Enter(this, ref lockToken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        intEventSinkCount = this.m_aEventSinkHelpers.Count;
                        for (i = 0; i < intEventSinkCount; i++)
                        {
                            aEventSink = (DAssemblyDocEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            if (aEventSink.m_LargeDesignReviewStateChangeNotifyDelegate != null && aEventSink.m_LargeDesignReviewStateChangeNotifyDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(aEventSink.m_dwCookie);
                                // Example: after every other subscription has been removed, this
                                // event's single handler is the only sink, so the count is 1 and
                                // removing it releases the connection point and nulls both fields.
                                if (intEventSinkCount <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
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
        }

        /// <summary>
        /// A fresh sink and a fresh cookie are created on every add, even when the same handler is
        /// already subscribed.
        /// </summary>
        public event DAssemblyDocEvents_SolidBodyFolderReorderNotifyEventHandler SolidBodyFolderReorderNotify
        {
            add
            {
                DAssemblyDocEvents_SinkHelper aEventSink;
                int intCookie;
                bool lockToken = false;
                try
                {
                    Monitor.Enter(this, ref lockToken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    aEventSink = new DAssemblyDocEvents_SinkHelper();
                    intCookie = 0;
                    this.m_ConnectionPoint.Advise(aEventSink, out intCookie);
                    aEventSink.m_dwCookie = intCookie;
                    aEventSink.m_SolidBodyFolderReorderNotifyDelegate = value;
                    this.m_aEventSinkHelpers.Add(aEventSink);
                }
                finally
                {
                    if (lockToken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                int intEventSinkCount;
                int i;
                DAssemblyDocEvents_SinkHelper aEventSink;
                bool lockToken = false;
                try
                {
                    Monitor.Enter(this, ref lockToken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        intEventSinkCount = this.m_aEventSinkHelpers.Count;
                        for (i = 0; i < intEventSinkCount; i++)
                        {
                            aEventSink = (DAssemblyDocEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            // If two different handlers were added here, removing one compares the
                            // stored delegate against value for each sink in turn and stops at the
                            // first that is equal, leaving the other handler's sink in place.
                            if (aEventSink.m_SolidBodyFolderReorderNotifyDelegate != null && aEventSink.m_SolidBodyFolderReorderNotifyDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(aEventSink.m_dwCookie);
                                if (intEventSinkCount <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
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
        }

        /// <summary>
        /// After a full teardown, subscribing here again starts from a null connection point, so
        /// Init runs again before Advise.
        /// </summary>
        public event DAssemblyDocEvents_AddDependencyNotifyEventHandler AddDependencyNotify
        {
            add
            {
                DAssemblyDocEvents_SinkHelper aEventSink;
                int intCookie;
                bool lockToken = false;
                try
                {
                    Monitor.Enter(this, ref lockToken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    aEventSink = new DAssemblyDocEvents_SinkHelper();
                    intCookie = 0;
                    this.m_ConnectionPoint.Advise(aEventSink, out intCookie);
                    aEventSink.m_dwCookie = intCookie;
                    aEventSink.m_AddDependencyNotifyDelegate = value;
                    this.m_aEventSinkHelpers.Add(aEventSink);
                }
                finally
                {
                    if (lockToken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                int intEventSinkCount;
                int i;
                DAssemblyDocEvents_SinkHelper aEventSink;
                bool lockToken = false;
                try
                {
                    Monitor.Enter(this, ref lockToken);
                    // Checking the list rather than the connection point is enough, because the
                    // two fields are only nulled together.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        intEventSinkCount = this.m_aEventSinkHelpers.Count;
                        for (i = 0; i < intEventSinkCount; i++)
                        {
                            aEventSink = (DAssemblyDocEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            if (aEventSink.m_AddDependencyNotifyDelegate != null && aEventSink.m_AddDependencyNotifyDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(aEventSink.m_dwCookie);
                                if (intEventSinkCount <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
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
        }

        /// <summary>
        /// Removal only takes out a sink whose m_DeleteDependencyNotifyDelegate equals the handler
        /// passed in; sinks for AddDependencyNotify are never affected.
        /// </summary>
        public event DAssemblyDocEvents_DeleteDependencyNotifyEventHandler DeleteDependencyNotify
        {
            add
            {
                DAssemblyDocEvents_SinkHelper aEventSink;
                int intCookie;
                bool lockToken = false;
                try
                {
                    Monitor.Enter(this, ref lockToken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    aEventSink = new DAssemblyDocEvents_SinkHelper();
                    intCookie = 0;
                    this.m_ConnectionPoint.Advise(aEventSink, out intCookie);
                    aEventSink.m_dwCookie = intCookie;
                    aEventSink.m_DeleteDependencyNotifyDelegate = value;
                    this.m_aEventSinkHelpers.Add(aEventSink);
                }
                finally
                {
                    if (lockToken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                int intEventSinkCount;
                int i;
                DAssemblyDocEvents_SinkHelper aEventSink;
                bool lockToken = false;
                try
                {
                    Monitor.Enter(this, ref lockToken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        intEventSinkCount = this.m_aEventSinkHelpers.Count;
                        for (i = 0; i < intEventSinkCount; i++)
                        {
                            aEventSink = (DAssemblyDocEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            if (aEventSink.m_DeleteDependencyNotifyDelegate != null && aEventSink.m_DeleteDependencyNotifyDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(aEventSink.m_dwCookie);
                                // Once the list empties, m_ConnectionPoint is released even if the
                                // container behind the weak reference is still alive; a later add
                                // goes through Init again.
                                if (intEventSinkCount <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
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
        }

        /// <summary>
        /// The cast to IConnectionPointContainer throws InvalidCastException when container does
        /// not support that interface. The WeakReference, created with trackResurrection false,
        /// does not keep the container alive; the provider's strong COM reference is
        /// m_ConnectionPoint, held from the first add until the last remove.
        /// </summary>
        public DAssemblyDocEvents_EventProvider(object container)
        {
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
        }

        /// <summary>
        /// Cleanup runs first, then GC.SuppressFinalize tells the runtime not to call a finalizer
        /// for this object, so if the type has one it does not run after an explicit Dispose.
        /// Dispose takes no lock here, unlike the event accessors.
        /// </summary>
        public void Dispose()
        {
            this.Cleanup();
            GC.SuppressFinalize(this);
        }
    }
}
