/*
 * Declares the dual COM interface that creates motion studies, finds, activates or deletes them by
 * name, and hands out AVIParameter objects.
 */
namespace SolidWorks.Interop.zenvarix
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    ///    Interface structure containing methods allowing to get access to all defined motion study data.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9BC8DF2-7B74-4E36-9C06-176BDAFBB353")]
    public interface IMotionStudyManager
    {
        /// <summary>
        /// Returns the new study as a MotionStudy interface pointer and takes no name. The lookups
        /// below instead identify a study by its name, passed as a BSTR.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        MotionStudy CreateMotionStudy();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool DeleteMotionStudy([In, MarshalAs(UnmanagedType.BStr)] string MotionStudyName);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        MotionStudy GetMotionStudy([In, MarshalAs(UnmanagedType.BStr)] string MotionStudyName);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ActivateMotionStudy([In, MarshalAs(UnmanagedType.BStr)] string MotionStudyName);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetMotionStudyCount();
        /// <summary>
        /// The names come back as one VARIANT. IGetMotionStudyNames instead takes a count and is
        /// declared to return a single BSTR string.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)]
        object GetMotionStudyNames();
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        string IGetMotionStudyNames([In] int Count);
        /// <summary>
        /// Produces the AVIParameter type that IMotionStudy.SaveToAVI takes as its second argument.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        AVIParameter CreateAVIParameter();
    }
}
