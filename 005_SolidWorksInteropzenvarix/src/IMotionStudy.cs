/*
 * Declares the dual COM interface of one motion study. It covers playback and time control,
 * duration, building motion paths by rotating, exploding or collapsing the model, calculation, AVI
 * export, and access to the study's motion features, results, properties and output-event flag.
 * Callers bind either by vtable slot, which follows declaration order, or by DispId, so neither
 * the member order nor the DispIds can change without breaking them. Several members return other
 * interfaces from this namespace, such as MotionStudyResults from GetResults.
 */
namespace SolidWorks.Interop.zenvarix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    ///    Interface structure containing definition and evaluation data of motion study.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(true), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("B56CA77E-A9CA-4F76-BC58-7CACD1421428")]
    public interface IMotionStudy
    {
        /// <summary>
        /// DispId 1 is unused: the ids start at 2 and also skip 4 and 7.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        MotionStudy Duplicate();
        /// <summary>
        /// The bool is the method's return value and the int comes back through an out parameter,
        /// so a caller has to read both.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool GetSupportedStudyTypes(out int SupportedTypes);
        /// <summary>
        /// StudyType is a plain int chosen by the caller; GetProperties takes the same kind of
        /// value.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        MotionStudyResults GetResults([In] int StudyType);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        MotionStudyProperties GetProperties([In] int StudyType);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Activate();
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetTime();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Calculate();
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool SetTime([In] double Time);
        /// <summary>
        /// Axis, RotationCount and Direction are plain ints with no enum type here. Duration and
        /// StartTime are doubles, the same pair the explode and collapse calls take.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool CreateByRotateModel([In] bool DeleteExistingPath, [In] int Axis, [In] int RotationCount, [In] int Direction, [In] double Duration, [In] double StartTime);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool CreateByExplode([In] bool DeleteExistingPath, [In] double Duration, [In] double StartTime);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool CreateByCollapse([In] bool DeleteExistingPath, [In] double Duration, [In] double StartTime);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Play();
        /// <summary>
        /// From here on the DispIds are written in hex: 0x10 is 16, and 0x12 (18) and 0x14 (20) are
        /// never assigned.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool PlayFromStart();
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Stop();
        /// <summary>
        /// The AVIParameter argument can be obtained from IMotionStudyManager.CreateAVIParameter,
        /// which returns that type.
        /// </summary>
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool SaveToAVI([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, MarshalAs(UnmanagedType.Interface)] AVIParameter Parameter);
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetMotionFeaturesCount();
        /// <summary>
        /// As with the plot features, the feature list comes back as one VARIANT.
        /// IGetMotionFeatures instead takes a count and returns a dispatch pointer.
        /// </summary>
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)]
        object GetMotionFeatures();
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)]
        object IGetMotionFeatures([In] int Count);
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetDuration();
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool SetDuration([In] double Time);
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateDefinition([In] int Type);
        /// <summary>
        /// FeatureData is typed only as IDispatch, so nothing here ties it to the object that
        /// CreateDefinition returns.
        /// </summary>
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateFeature([In, MarshalAs(UnmanagedType.IDispatch)] object FeatureData);
        /// <summary>
        /// ComponentArray is passed as a VARIANT, the two names as BSTRs and the two numbers as
        /// doubles.
        /// </summary>
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool AddCosmosWorksPlot([In, MarshalAs(UnmanagedType.BStr)] string StudyName, [In, MarshalAs(UnmanagedType.BStr)] string PlotName, [In] double Time, [In] double DefinedScaleFactor, [In, MarshalAs(UnmanagedType.Struct)] object ComponentArray);
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetNumOfExternalMotors();
        [DispId(0x1e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetNumOfExternalForces();
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool GetFireOutputTimeStepEvents();
        /// <summary>
        /// Sets the flag that GetFireOutputTimeStepEvents reads. It returns void, so with no
        /// PreserveSig a failure shows up only as an exception.
        /// </summary>
        [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetFireOutputTimeStepEvents([In] bool FireOutputEvents);
    }
}
