// Stand-in for the VSTA design-time interop types (the real ones ship with VSTA, which is not
// served anywhere). Written from the callers in 007_SolidWorks: VSTAHookup reaches the IDE here
// and reads the macro project's host adapter through these interfaces.
namespace Microsoft.VisualStudio.Tools.Applications.DesignTime.Interop
{
    /// <summary>The project extender "VSTAHostAdapter" of a macro project.</summary>
    public interface IVstaHostAdapter
    {
        IVstaProjectHostItem[] ProjectHostItems { get; }
        void SetDebugInfo(string hostExe, string hostArgs, string workingDirectory);
    }

    /// <summary>The host item of a macro project: the code file that holds the macro class.</summary>
    public interface IVstaProjectHostItem
    {
        string CodeFilePath { get; }
        string Namespace { get; }
        string HostItemClass { get; }
    }

    /// <summary>Gives the IDE registered for a host ID: the IDE stand-in (IdeDte), one per host ID.</summary>
    public static class VstaIde
    {
        public static EnvDTE.DTE GetDTE(string hostId)
        {
            return IdeDte.Get(hostId).As<EnvDTE.DTE>();
        }
    }
}
