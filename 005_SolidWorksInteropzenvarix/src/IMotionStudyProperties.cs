namespace SolidWorks.Interop.zenvarix
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    ///    Interface structure containing methods allowing to access and modify motion study properties such as frame rate.
    /// </summary>
    [ComImport, Guid("8B445D86-91CE-4625-A0C6-AF67734956D5"), InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(true), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IMotionStudyProperties
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetFrameRate();
        /// <summary>
        /// The bool reports whether the new rate was accepted, so a rejected value leaves
        /// GetFrameRate unchanged.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool SetFrameRate([In] int FramesPerSecond);
    }
}
