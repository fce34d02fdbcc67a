using Microsoft.VisualStudio.Tools.Applications.DesignTime.Interop;

namespace SolidWorks
{
    public partial class VSTAHookup
    {
        /// <summary>
        /// Gets the IDE registered for this host once and keeps it, hooking its events to the
        /// handlers above. Returns false while no IDE can be had; the next call tries again.
        /// </summary>
        private bool EnsureIDE()
        {
            if (m_DTE != null) return true;

            EnvDTE.DTE dte = VstaIde.GetDTE(sm_HostID);
            if (dte == null) return false;

            // The event objects are kept in fields: a handler stays hooked only while its event
            // object is alive.
            m_DTEEvents = dte.Events.DTEEvents;
            m_DTEEvents.OnStartupComplete += new EnvDTE._dispDTEEvents_OnStartupCompleteEventHandler(DTEEvents_OpenDocument);

            m_SolutionEvents = dte.Events.SolutionEvents;
            m_SolutionEvents.BeforeClosing += new EnvDTE._dispSolutionEvents_BeforeClosingEventHandler(SolutionEvents_BeforeClosing);
            m_SolutionEvents.AfterClosing += new EnvDTE._dispSolutionEvents_AfterClosingEventHandler(SolutionEvents_AfterClosing);
            m_SolutionEvents.QueryCloseSolution += new EnvDTE._dispSolutionEvents_QueryCloseSolutionEventHandler(SolutionEvents_QueryCloseSolution);

            m_BuildEvents = dte.Events.BuildEvents;
            m_BuildEvents.OnBuildDone += new EnvDTE._dispBuildEvents_OnBuildDoneEventHandler(BuildEvents_OnBuildDone);

            m_DebuggerEvents = dte.Events.DebuggerEvents;
            m_DebuggerEvents.OnEnterBreakMode += new EnvDTE._dispDebuggerEvents_OnEnterBreakModeEventHandler(DebuggerEvents_OnEnterBreakMode);

            m_DTE = dte;
            return true;
        }
    }
}
