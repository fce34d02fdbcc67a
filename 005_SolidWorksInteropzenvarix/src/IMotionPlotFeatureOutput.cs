/*
 * Declares a dual COM interface that reads the X axis of a plot feature as one VARIANT and a Y
 * axis as another, with the Y axis chosen by a dispatch object passed in.
 */
namespace SolidWorks.Interop.zenvarix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    ///    Interface giving access to the X and Y axis data of a motion plot feature.
    /// </summary>
    [ComImport, Guid("C90B0861-6682-48F1-80EE-DCD960DEDCD0"), InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(true), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IMotionPlotFeatureOutput
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)]
        object GetXAxis();
        /// <summary>
        /// The only input is an IDispatch object; GetXAxis takes none.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)]
        object GetYAxis([In, MarshalAs(UnmanagedType.IDispatch)] object YAxisFeatureData);
    }
}
