/*
 * Lets managed code receive the assembly document's thirteen notifications. DAssemblyDocEvents is
 * the COM source interface. Each notification has a matching parameterless delegate that returns
 * int. DAssemblyDocEvents_Event exposes the notifications as .NET events, and
 * DAssemblyDocEvents_SinkHelper is the object whose methods the host calls back. A subscriber's +=
 * on DAssemblyDocEvents_Event goes to DAssemblyDocEvents_EventProvider, which owns the sinks and
 * the document's connection point. When a notification comes in, the sink's method runs the
 * delegate stored for it and hands that delegate's int back as its own result.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.lanrolio
{
    /// <summary>
    /// Source interface of the assembly document's events. Neither the host's IID nor the
    /// events' arguments or dispatch IDs are in these files: the GUID below is this project's own,
    /// and each event carries no arguments and returns the handler's int to the host.
    /// </summary>
    [ComImport, Guid("E8E50145-BAFE-4659-822F-831DA8EB57EE"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface DAssemblyDocEvents
    {
        /// <summary>
        /// PreserveSig keeps the int as the method's plain return value, rather than an HRESULT
        /// that the runtime would turn into an exception. InternalCall marks the method as having
        /// no managed body, so a call on an imported instance is carried out by the runtime's COM
        /// interop.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int FeatureManagerTabActivatedPreNotify();
        /// <summary>
        /// This is a separate member from FeatureManagerTabActivatedPreNotify, so subscribing to
        /// one never runs handlers of the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int FeatureManagerTabActivatedNotify();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int PublishTo3DPDFNotify();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AddMatePostNotify2();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ComponentStateChangeNotify3();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int RenameDisplayTitleNotify();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ActiveAnnotationViewChangeNotify();
        /// <summary>
        /// Expand and collapse are two members, so code that tracks the pane's state must subscribe
        /// to both.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int DisplayPaneExpandNotify();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int DisplayPaneCollapseNotify();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int LargeDesignReviewStateChangeNotify();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SolidBodyFolderReorderNotify();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AddDependencyNotify();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int DeleteDependencyNotify();
    }

    /// <summary>
    /// Each delegate has the same shape as its interface method, with no parameters and an int
    /// result, so the sink can return the handler's value unchanged. ComVisible(false) keeps these
    /// managed-only types out of what COM sees.
    /// </summary>
    [ComVisible(false)]
    public delegate int DAssemblyDocEvents_FeatureManagerTabActivatedPreNotifyEventHandler();
    [ComVisible(false)]
    public delegate int DAssemblyDocEvents_FeatureManagerTabActivatedNotifyEventHandler();
    [ComVisible(false)]
    public delegate int DAssemblyDocEvents_PublishTo3DPDFNotifyEventHandler();
    [ComVisible(false)]
    public delegate int DAssemblyDocEvents_AddMatePostNotify2EventHandler();
    [ComVisible(false)]
    public delegate int DAssemblyDocEvents_ComponentStateChangeNotify3EventHandler();
    [ComVisible(false)]
    public delegate int DAssemblyDocEvents_RenameDisplayTitleNotifyEventHandler();
    [ComVisible(false)]
    public delegate int DAssemblyDocEvents_ActiveAnnotationViewChangeNotifyEventHandler();
    [ComVisible(false)]
    public delegate int DAssemblyDocEvents_DisplayPaneExpandNotifyEventHandler();
    [ComVisible(false)]
    public delegate int DAssemblyDocEvents_DisplayPaneCollapseNotifyEventHandler();
    [ComVisible(false)]
    public delegate int DAssemblyDocEvents_LargeDesignReviewStateChangeNotifyEventHandler();
    [ComVisible(false)]
    public delegate int DAssemblyDocEvents_SolidBodyFolderReorderNotifyEventHandler();
    [ComVisible(false)]
    public delegate int DAssemblyDocEvents_AddDependencyNotifyEventHandler();
    [ComVisible(false)]
    public delegate int DAssemblyDocEvents_DeleteDependencyNotifyEventHandler();

    /// <summary>
    /// What a caller subscribes through; the runtime creates DAssemblyDocEvents_EventProvider on
    /// the document and forwards each add and remove to it.
    /// </summary>
    [ComEventInterface(typeof(DAssemblyDocEvents), typeof(DAssemblyDocEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface DAssemblyDocEvents_Event
    {
        /// <summary>
        /// A handler added here goes to the provider, not to a field on the document. Because each
        /// added handler gets its own sink, two handlers on this event mean two sinks.
        /// </summary>
        event DAssemblyDocEvents_FeatureManagerTabActivatedPreNotifyEventHandler FeatureManagerTabActivatedPreNotify;
        event DAssemblyDocEvents_FeatureManagerTabActivatedNotifyEventHandler FeatureManagerTabActivatedNotify;
        event DAssemblyDocEvents_PublishTo3DPDFNotifyEventHandler PublishTo3DPDFNotify;
        event DAssemblyDocEvents_AddMatePostNotify2EventHandler AddMatePostNotify2;
        event DAssemblyDocEvents_ComponentStateChangeNotify3EventHandler ComponentStateChangeNotify3;
        event DAssemblyDocEvents_RenameDisplayTitleNotifyEventHandler RenameDisplayTitleNotify;
        event DAssemblyDocEvents_ActiveAnnotationViewChangeNotifyEventHandler ActiveAnnotationViewChangeNotify;
        event DAssemblyDocEvents_DisplayPaneExpandNotifyEventHandler DisplayPaneExpandNotify;
        event DAssemblyDocEvents_DisplayPaneCollapseNotifyEventHandler DisplayPaneCollapseNotify;
        event DAssemblyDocEvents_LargeDesignReviewStateChangeNotifyEventHandler LargeDesignReviewStateChangeNotify;
        event DAssemblyDocEvents_SolidBodyFolderReorderNotifyEventHandler SolidBodyFolderReorderNotify;
        event DAssemblyDocEvents_AddDependencyNotifyEventHandler AddDependencyNotify;
        event DAssemblyDocEvents_DeleteDependencyNotifyEventHandler DeleteDependencyNotify;
    }

    /// <summary>
    /// One sink per subscribed handler: the provider sets the cookie and the one delegate of the
    /// event it was added for; the others stay null and answer 0.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class DAssemblyDocEvents_SinkHelper : DAssemblyDocEvents
    {
        /// <summary>
        /// Identifies this sink's connection on the connection point. Cleanup passes it to Unadvise
        /// for every listed sink, so it must hold the value that connection was made with. It is
        /// zero until the provider sets it.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// These fields are public so the provider, a separate class, can assign them. If an
        /// assigned delegate is multicast, invoking it runs every handler in it and returns only
        /// the last one's int.
        /// </summary>
        public DAssemblyDocEvents_FeatureManagerTabActivatedPreNotifyEventHandler m_FeatureManagerTabActivatedPreNotifyDelegate;
        public DAssemblyDocEvents_FeatureManagerTabActivatedNotifyEventHandler m_FeatureManagerTabActivatedNotifyDelegate;
        public DAssemblyDocEvents_PublishTo3DPDFNotifyEventHandler m_PublishTo3DPDFNotifyDelegate;
        public DAssemblyDocEvents_AddMatePostNotify2EventHandler m_AddMatePostNotify2Delegate;
        public DAssemblyDocEvents_ComponentStateChangeNotify3EventHandler m_ComponentStateChangeNotify3Delegate;
        public DAssemblyDocEvents_RenameDisplayTitleNotifyEventHandler m_RenameDisplayTitleNotifyDelegate;
        public DAssemblyDocEvents_ActiveAnnotationViewChangeNotifyEventHandler m_ActiveAnnotationViewChangeNotifyDelegate;
        public DAssemblyDocEvents_DisplayPaneExpandNotifyEventHandler m_DisplayPaneExpandNotifyDelegate;
        public DAssemblyDocEvents_DisplayPaneCollapseNotifyEventHandler m_DisplayPaneCollapseNotifyDelegate;
        public DAssemblyDocEvents_LargeDesignReviewStateChangeNotifyEventHandler m_LargeDesignReviewStateChangeNotifyDelegate;
        public DAssemblyDocEvents_SolidBodyFolderReorderNotifyEventHandler m_SolidBodyFolderReorderNotifyDelegate;
        public DAssemblyDocEvents_AddDependencyNotifyEventHandler m_AddDependencyNotifyDelegate;
        public DAssemblyDocEvents_DeleteDependencyNotifyEventHandler m_DeleteDependencyNotifyDelegate;

        /// <summary>
        /// For example, a sink made for AddDependencyNotify has only m_AddDependencyNotifyDelegate
        /// set. If this method is called on it, the check fails and 0 goes back. On the sink made
        /// for this event, the handler's value, say 1, goes back unchanged.
        /// </summary>
        public int FeatureManagerTabActivatedPreNotify()
        {
            if (m_FeatureManagerTabActivatedPreNotifyDelegate != null)
            {
                // An exception thrown by the handler is not caught here and leaves this method.
                return m_FeatureManagerTabActivatedPreNotifyDelegate();
            }
            return 0;
        }

        public int FeatureManagerTabActivatedNotify()
        {
            if (m_FeatureManagerTabActivatedNotifyDelegate != null)
            {
                return m_FeatureManagerTabActivatedNotifyDelegate();
            }
            return 0;
        }

        public int PublishTo3DPDFNotify()
        {
            if (m_PublishTo3DPDFNotifyDelegate != null)
            {
                return m_PublishTo3DPDFNotifyDelegate();
            }
            return 0;
        }

        public int AddMatePostNotify2()
        {
            if (m_AddMatePostNotify2Delegate != null)
            {
                return m_AddMatePostNotify2Delegate();
            }
            return 0;
        }

        public int ComponentStateChangeNotify3()
        {
            if (m_ComponentStateChangeNotify3Delegate != null)
            {
                return m_ComponentStateChangeNotify3Delegate();
            }
            return 0;
        }

        public int RenameDisplayTitleNotify()
        {
            if (m_RenameDisplayTitleNotifyDelegate != null)
            {
                return m_RenameDisplayTitleNotifyDelegate();
            }
            return 0;
        }

        public int ActiveAnnotationViewChangeNotify()
        {
            if (m_ActiveAnnotationViewChangeNotifyDelegate != null)
            {
                return m_ActiveAnnotationViewChangeNotifyDelegate();
            }
            return 0;
        }

        public int DisplayPaneExpandNotify()
        {
            if (m_DisplayPaneExpandNotifyDelegate != null)
            {
                return m_DisplayPaneExpandNotifyDelegate();
            }
            return 0;
        }

        public int DisplayPaneCollapseNotify()
        {
            if (m_DisplayPaneCollapseNotifyDelegate != null)
            {
                return m_DisplayPaneCollapseNotifyDelegate();
            }
            return 0;
        }

        public int LargeDesignReviewStateChangeNotify()
        {
            if (m_LargeDesignReviewStateChangeNotifyDelegate != null)
            {
                return m_LargeDesignReviewStateChangeNotifyDelegate();
            }
            return 0;
        }

        public int SolidBodyFolderReorderNotify()
        {
            if (m_SolidBodyFolderReorderNotifyDelegate != null)
            {
                return m_SolidBodyFolderReorderNotifyDelegate();
            }
            return 0;
        }

        public int AddDependencyNotify()
        {
            if (m_AddDependencyNotifyDelegate != null)
            {
                return m_AddDependencyNotifyDelegate();
            }
            return 0;
        }

        /// <summary>
        /// This is the last of the thirteen forwarders. A new notification needs a method here, an
        /// interface member, a delegate type, an event on DAssemblyDocEvents_Event and a field, all
        /// with matching names.
        /// </summary>
        public int DeleteDependencyNotify()
        {
            if (m_DeleteDependencyNotifyDelegate != null)
            {
                return m_DeleteDependencyNotifyDelegate();
            }
            return 0;
        }

        /// <summary>
        /// The constructor is internal, so only code in this assembly, such as the provider, can
        /// create sinks. The assignments equal the fields' defaults, so a new sink answers 0 to
        /// every method until a delegate is set.
        /// </summary>
        internal DAssemblyDocEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_FeatureManagerTabActivatedPreNotifyDelegate = null;
            m_FeatureManagerTabActivatedNotifyDelegate = null;
            m_PublishTo3DPDFNotifyDelegate = null;
            m_AddMatePostNotify2Delegate = null;
            m_ComponentStateChangeNotify3Delegate = null;
            m_RenameDisplayTitleNotifyDelegate = null;
            m_ActiveAnnotationViewChangeNotifyDelegate = null;
            m_DisplayPaneExpandNotifyDelegate = null;
            m_DisplayPaneCollapseNotifyDelegate = null;
            m_LargeDesignReviewStateChangeNotifyDelegate = null;
            m_SolidBodyFolderReorderNotifyDelegate = null;
            m_AddDependencyNotifyDelegate = null;
            m_DeleteDependencyNotifyDelegate = null;
        }
    }
}
