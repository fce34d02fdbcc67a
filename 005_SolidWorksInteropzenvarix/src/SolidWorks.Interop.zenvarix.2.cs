/*
 * Declares managed COM interop bindings for a motion study service: enums for integrators,
 * notifications, study types, image sizes and event kinds, one dispatchable results interface, and
 * creatable classes whose extern InternalCall members the runtime forwards to the COM object
 * behind them. A manager object creates, finds, activates and deletes studies by name and makes
 * AVIParameter objects. A study object drives time, duration, playback, calculation and AVI
 * export, and hands out results and properties objects for a study type given as an int. Results
 * getters take a time plus a component or mate as IDispatch and return IDispatch objects. Each
 * type carries a Guid and each member a DispId that identify it to COM, so editing either breaks
 * binding.
 */
namespace SolidWorks.Interop.zenvarix {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;
    
    /// <summary>
    /// Starts at 1, so default(swMotionIntegratorType_e), which is 0, names no member; an
    /// uninitialized field of this type holds a value that matches none of these constants.
    /// </summary>
    [Guid("20F83DA5-9183-43A2-A0C1-C01E1E698DFD")]
    public enum swMotionIntegratorType_e {
        swMotionIntegrator_GSTIFF = 1,
        swMotionIntegrator_WSTIFF = 2,
        swMotionIntegrator_SI2_GSTIFF = 3,
    }
    
    /// <summary>
    /// Values run 1 to 9 with no bit structure (3 equals 1|2), so a received notification code has
    /// to be compared by equality, never tested with a mask.
    /// </summary>
    [Guid("6D69C4C5-096A-425A-BEF1-3DB94F1FDD2B")]
    public enum zenvaRixNotify_e {
        zenvaRixMotorTimeStepChangeNotify = 1,
        zenvaRixForceTimeStepChangeNotify = 2,
        zenvaRixPartCollideNotify = 3,
        zenvaRixMotorOutputTimeStepChangeNotify = 4,
        zenvaRixStartCalculateNotify = 5,
        zenvaRixStopCalculateNotify = 6,
        zenvaRixForceOutputTimeStepChangeNotify = 7,
        zenvaRixSpecialEventNotify = 8,
        zenvaRixOutputTimeStepChangeNotify = 9,
    }
    
    /// <summary>
    /// Each value is a separate bit (1, 2, 4, 8, 16), so several can share one int without overlap;
    /// for example 2|4 is 6, and 6 &amp; 4 is nonzero while 6 &amp; 1 is zero, so test membership
    /// with &amp; rather than ==.
    /// </summary>
    [Guid("C85DBB5F-E64D-458C-84F5-380C90092E5A")]
    public enum zenvaRixType_e {
        zenvaRixTypeAssembly = 1,
        zenvaRixTypePhysicalSimulation = 2,
        zenvaRixTypeCosmosMotion = 4,
        zenvaRixTypeLegacyCosmosMotion = 8,
        zenvaRixTypeNewCosmosMotion = 16,
    }
    
    /// <summary>
    /// swImage_Custom is 0 and so is also default(swSaveAVIImageSize_e); an unset field of this
    /// type reads as the custom size, not as one of the fixed sizes.
    /// </summary>
    [Guid("5E6CCC2A-150E-4EB4-8B28-C76417178A19")]
    public enum swSaveAVIImageSize_e {
        swImage_Custom = 0,
        swImage_Screen = 1,
        swImage_160x120 = 2,
        swImage_320x200 = 3,
        swImage_320x240 = 4,
        swImage_512x384 = 5,
        swImage_640x480 = 6,
        swImage_800x600 = 7,
    }
    
    /// <summary>
    /// Only one member, value 1; the default 0 names no event type here.
    /// </summary>
    [Guid("B3125724-B3D7-4414-BA3C-3025B28D9F18")]
    public enum swSpecialMotionEventType_e {
        swSpecialMotionEventType_Contact = 1,
    }
    
    /// <summary>
    /// Marked dual and dispatchable, so callers can bind early through the vtable or late through
    /// IDispatch by DispId; FHidden only hides it from type browsers. Because the interface is
    /// ComImport, member declaration order fixes the vtable slots, so reordering methods here
    /// routes calls to the wrong slot.
    /// </summary>
    [Guid("B26207C4-6AB1-4E27-AAA3-1551F3B51EA6")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface IMotionStudyResults {
        /// <summary>
        /// The bool result uses the default COM interop marshaling for bool, VARIANT_BOOL, and
        /// comes straight from the COM object since the member has no managed body.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        bool IsOutOfDate();
        
        /// <summary>
        /// Every getter from here through DispId 9 takes a time as a double plus the target object
        /// marshaled as an IDispatch pointer, and returns an IDispatch object whose content is
        /// defined by the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(2)]
        object GetLinearVelocity([In()] double Time, [In()] [MarshalAs(UnmanagedType.IDispatch)] object Component);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(3)]
        object GetAngularVelocity([In()] double Time, [In()] [MarshalAs(UnmanagedType.IDispatch)] object Component);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(4)]
        object GetLinearAcceleration([In()] double Time, [In()] [MarshalAs(UnmanagedType.IDispatch)] object Component);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(5)]
        object GetAngularAcceleration([In()] double Time, [In()] [MarshalAs(UnmanagedType.IDispatch)] object Component);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(6)]
        object GetCMPosition([In()] double Time, [In()] [MarshalAs(UnmanagedType.IDispatch)] object Component);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(7)]
        object GetEulerAngles([In()] double Time, [In()] [MarshalAs(UnmanagedType.IDispatch)] object Component);
        
        /// <summary>
        /// Mate getters keep the time-plus-IDispatch shape of the component getters above, with the
        /// mate object as the second argument instead of a component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(8)]
        object GetForceFromMate([In()] double Time, [In()] [MarshalAs(UnmanagedType.IDispatch)] object Mate);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(9)]
        object GetTorqueFromMate([In()] double Time, [In()] [MarshalAs(UnmanagedType.IDispatch)] object Mate);
    }
    
    /// <summary>
    /// ComImport with ClassInterfaceType.None: no class interface is generated, creating the class
    /// with new makes the COM object from its Guid (permitted by FCanCreate), and each extern
    /// InternalCall member is dispatched by the runtime to that object. The classes below follow
    /// the same pattern.
    /// </summary>
    [Guid("6781DDC2-B52A-4BD4-9B04-663B97184F51")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class MotionPlotFeatureOutputClass : IMotionPlotFeatureOutput, MotionPlotFeatureOutput {
        
        /// <summary>
        /// Returned as a VARIANT (MarshalAs Struct), so the caller gets a boxed object and must
        /// cast it to whatever type the COM side placed in it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1)]
        public virtual extern object GetXAxis();
        
        /// <summary>
        /// Returns a VARIANT like GetXAxis, but each call is given a feature data object passed as
        /// IDispatch, while the x axis call takes no argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetYAxis([In()] [MarshalAs(UnmanagedType.IDispatch)] object YAxisFeatureData);
    }
    
    [Guid("BE8937C1-3FFD-46EE-B02D-A8976C20FE03")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("SolidWorks.Interop.zenvarix.DMotionStudyEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public partial class MotionStudyClass : IMotionStudy, MotionStudy, DMotionStudyEvents_Event {
        
        /// <summary>
        /// The class is partial and names DMotionStudyEvents in ComSourceInterfaces, whose string
        /// lists source interfaces separated by nulls and ends with a double null; event handlers
        /// attach through DMotionStudyEvents_Event. Duplicate hands back the copy as a MotionStudy
        /// interface pointer, not as this class. DispIds in this class are not consecutive, and
        /// late-bound calls go by these exact numbers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2)]
        public virtual extern MotionStudy Duplicate();
        
        /// <summary>
        /// The result comes back in two parts, the bool return and the SupportedTypes out int; if
        /// that int carries zenvaRixType_e values, decode it bit by bit as shown on that enum.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern bool GetSupportedStudyTypes(out int SupportedTypes);
        
        /// <summary>
        /// StudyType is a plain int, so no enum type is checked at this boundary and an enum value
        /// must be cast; the result arrives as a COM interface pointer typed as MotionStudyResults.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(5)]
        public virtual extern MotionStudyResults GetResults([In()] int StudyType);
        
        /// <summary>
        /// Takes the same plain int study type as GetResults and returns a MotionStudyProperties
        /// interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(6)]
        public virtual extern MotionStudyProperties GetProperties([In()] int StudyType);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern bool Activate();
        
        /// <summary>
        /// GetTime and SetTime work on one double time value held by the COM study; SetTime reports
        /// its outcome as a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern double GetTime();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern bool Calculate();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern bool SetTime([In()] double Time);
        
        /// <summary>
        /// DeleteExistingPath, Duration and StartTime recur in the explode and collapse creators
        /// below; Axis, RotationCount and Direction are raw ints with no enum constraint at this
        /// boundary.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern bool CreateByRotateModel([In()] bool DeleteExistingPath, [In()] int Axis, [In()] int RotationCount, [In()] int Direction, [In()] double Duration, [In()] double StartTime);
        
        /// <summary>
        /// Same DeleteExistingPath, Duration and StartTime parameters as CreateByRotateModel,
        /// without the rotation arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern bool CreateByExplode([In()] bool DeleteExistingPath, [In()] double Duration, [In()] double StartTime);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern bool CreateByCollapse([In()] bool DeleteExistingPath, [In()] double Duration, [In()] double StartTime);
        
        /// <summary>
        /// Play, PlayFromStart and Stop take no arguments and each report their outcome as a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern bool Play();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern bool PlayFromStart();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern bool Stop();
        
        /// <summary>
        /// FileName marshals as a BSTR and Parameter as a COM interface pointer; an AVIParameter
        /// comes from MotionStudyManagerClass.CreateAVIParameter, so obtain one there before
        /// calling this.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern bool SaveToAVI([In()] [MarshalAs(UnmanagedType.BStr)] string FileName, [In()] [MarshalAs(UnmanagedType.Interface)] AVIParameter Parameter);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern int GetMotionFeaturesCount();
        
        /// <summary>
        /// Returns all features in one VARIANT with no size argument, unlike IGetMotionFeatures
        /// below, which needs a Count up front and returns an IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(22)]
        public virtual extern object GetMotionFeatures();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(23)]
        public virtual extern object IGetMotionFeatures([In()] int Count);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern double GetDuration();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        public virtual extern bool SetDuration([In()] double Time);
        
        /// <summary>
        /// Returns an IDispatch whose marshaled type matches the FeatureData parameter of
        /// CreateFeature, so its result can be passed straight to that call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(26)]
        public virtual extern object CreateDefinition([In()] int Type);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(27)]
        public virtual extern object CreateFeature([In()] [MarshalAs(UnmanagedType.IDispatch)] object FeatureData);
        
        /// <summary>
        /// StudyName and PlotName go as BSTRs; ComponentArray is sent as a VARIANT, so a managed
        /// array passed here is wrapped by the default marshaler into a VARIANT holding a
        /// SAFEARRAY.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        public virtual extern bool AddCosmosWorksPlot([In()] [MarshalAs(UnmanagedType.BStr)] string StudyName, [In()] [MarshalAs(UnmanagedType.BStr)] string PlotName, [In()] double Time, [In()] double DefinedScaleFactor, [In()] [MarshalAs(UnmanagedType.Struct)] object ComponentArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        public virtual extern int GetNumOfExternalMotors();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        public virtual extern int GetNumOfExternalForces();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        public virtual extern bool GetFireOutputTimeStepEvents();
        
        /// <summary>
        /// Controls whether the output time step notifications in zenvaRixNotify_e are raised;
        /// GetFireOutputTimeStepEvents reads back the same setting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        public virtual extern void SetFireOutputTimeStepEvents([In()] bool FireOutputEvents);
    }
    
    [Guid("837AC94E-C993-40B3-85F1-BCD96FCE0B60")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class MotionStudyManagerClass : IMotionStudyManager, MotionStudyManager {
        
        /// <summary>
        /// Returns the new study as a MotionStudy interface pointer; the other manager methods
        /// address studies by name instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1)]
        public virtual extern MotionStudy CreateMotionStudy();
        
        /// <summary>
        /// DeleteMotionStudy, GetMotionStudy and ActivateMotionStudy all take the study name as a
        /// BSTR and identify studies only by that string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool DeleteMotionStudy([In()] [MarshalAs(UnmanagedType.BStr)] string MotionStudyName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3)]
        public virtual extern MotionStudy GetMotionStudy([In()] [MarshalAs(UnmanagedType.BStr)] string MotionStudyName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern bool ActivateMotionStudy([In()] [MarshalAs(UnmanagedType.BStr)] string MotionStudyName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern int GetMotionStudyCount();
        
        /// <summary>
        /// Returns all names in one VARIANT, while IGetMotionStudyNames takes a Count and returns a
        /// single BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(6)]
        public virtual extern object GetMotionStudyNames();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(7)]
        public virtual extern string IGetMotionStudyNames([In()] int Count);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(8)]
        public virtual extern AVIParameter CreateAVIParameter();
    }
    
    /// <summary>
    /// Repeats IMotionStudyResults member for member with the same names, signatures and DispIds 1
    /// to 9, so calls through the interface and through this class reach the same COM slots.
    /// </summary>
    [Guid("A9EB7589-32FD-4464-900E-A332CC8BE7C1")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class MotionStudyResultsClass : IMotionStudyResults, MotionStudyResults {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern bool IsOutOfDate();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(2)]
        public virtual extern object GetLinearVelocity([In()] double Time, [In()] [MarshalAs(UnmanagedType.IDispatch)] object Component);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(3)]
        public virtual extern object GetAngularVelocity([In()] double Time, [In()] [MarshalAs(UnmanagedType.IDispatch)] object Component);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(4)]
        public virtual extern object GetLinearAcceleration([In()] double Time, [In()] [MarshalAs(UnmanagedType.IDispatch)] object Component);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(5)]
        public virtual extern object GetAngularAcceleration([In()] double Time, [In()] [MarshalAs(UnmanagedType.IDispatch)] object Component);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(6)]
        public virtual extern object GetCMPosition([In()] double Time, [In()] [MarshalAs(UnmanagedType.IDispatch)] object Component);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(7)]
        public virtual extern object GetEulerAngles([In()] double Time, [In()] [MarshalAs(UnmanagedType.IDispatch)] object Component);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(8)]
        public virtual extern object GetForceFromMate([In()] double Time, [In()] [MarshalAs(UnmanagedType.IDispatch)] object Mate);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(9)]
        public virtual extern object GetTorqueFromMate([In()] double Time, [In()] [MarshalAs(UnmanagedType.IDispatch)] object Mate);
    }
    
    [Guid("4A456FD3-1D13-4EEB-B721-18168568F9D7")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class MotionStudyPropertiesClass : IMotionStudyProperties, MotionStudyProperties {
        
        /// <summary>
        /// The frame rate is an int read and written through this pair; SetFrameRate reports its
        /// outcome as a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern int GetFrameRate();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool SetFrameRate([In()] int FramesPerSecond);
    }
}
