/*
 * Declares a dual COM interface over a motion study's result plots. It counts and lists plot
 * features, exports one to a CSV file, builds plot, X-axis and Y-axis data objects, inserts a plot
 * from them and reads values back. Without PreserveSig, a failing COM call is raised as an
 * exception, and the declared return type is the call's result value.
 */
namespace SolidWorks.Interop.zenvarix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    ///    Interface giving access to the plot features and result values of a motion study.
    /// </summary>
    [ComImport, Guid("4EAC4691-FBA6-4BEC-8C02-BC22A14C7D9A"), InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(true), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ICosmosMotionStudyResults
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetPlotCount();
        /// <summary>
        /// Returns the whole list as one VARIANT, surfaced as object. IGetPlotFeatures below
        /// instead takes a count and returns a single dispatch pointer.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)]
        object GetPlotFeatures();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)]
        object IGetPlotFeatures([In] int Count);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ExportCSVFile([In, MarshalAs(UnmanagedType.IDispatch)] object PlotFeature, [In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)]
        object CreatePlotFeatureData();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)]
        object CreatePlotXAxisFeatureData();
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)]
        object CreatePlotYAxisFeatureData();
        /// <summary>
        /// All three arguments are typed only as IDispatch objects, so the compiler cannot catch an
        /// X-axis object passed in the Y slot. The caller must keep them in the order the parameter
        /// names give.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)]
        object InsertPlotFeature([In, MarshalAs(UnmanagedType.IDispatch)] object PlotFeatureData, [In, MarshalAs(UnmanagedType.IDispatch)] object PlotXFeatureData, [In, MarshalAs(UnmanagedType.IDispatch)] object PlotYFeatureData);
        /// <summary>
        /// Unlike the first two arguments, PlotYFeatureData is marshaled as a VARIANT. The result
        /// comes back as a dispatch pointer rather than as a VARIANT.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)]
        object GetValues([In, MarshalAs(UnmanagedType.IDispatch)] object PlotFeatureData, [In, MarshalAs(UnmanagedType.IDispatch)] object PlotXFeatureData, [In, MarshalAs(UnmanagedType.Struct)] object PlotYFeatureData);
    }
}
