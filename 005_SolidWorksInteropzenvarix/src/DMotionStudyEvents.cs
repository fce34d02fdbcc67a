/*
 * Declares the COM dispatch event interface a motion study calls back on, along with one delegate
 * per event method. Each delegate has exactly the same parameter list and int return type as its
 * same-named method. Calls arrive through IDispatch and are matched by DispId rather than by name.
 * The by-reference parameters let a listener hand a value back to the caller. Every method keeps
 * PreserveSig, so the int a listener returns reaches the caller unchanged instead of being turned
 * into an exception.
 */
namespace SolidWorks.Interop.zenvarix
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    ///    Dispatch interface of the events raised by a motion study.
    /// </summary>
    [ComImport, Guid("915E9015-F1EA-4A35-A382-CC47A79F3FD5"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface DMotionStudyEvents
    {
        /// <summary>
        /// The motor name arrives as a BSTR and the time as a double. MotorSpeed is passed by
        /// reference, so a listener can overwrite it and the caller sees the new value once the
        /// call returns. Because of PreserveSig, the int result is passed back unchanged.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int MotorTimeStepChangeNotify([MarshalAs(UnmanagedType.BStr)] string Motor, double Time, ref double MotorSpeed);
        /// <summary>
        /// Same shape as the motor call, keyed by force name. ForceMagnitude is the by-reference
        /// value a listener may change for the given Time.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ForceTimeStepChangeNotify([MarshalAs(UnmanagedType.BStr)] string Force, double Time, ref double ForceMagnitude);
        /// <summary>
        /// All six object arguments are marshaled as IDispatch pointers, so a listener receives
        /// late-bound objects and must cast or query them itself. Only Time is a plain value.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int PartCollideNotify(double Time, [MarshalAs(UnmanagedType.IDispatch)] object Component1, [MarshalAs(UnmanagedType.IDispatch)] object Component2, [MarshalAs(UnmanagedType.IDispatch)] object Vector1, [MarshalAs(UnmanagedType.IDispatch)] object Vector2, [MarshalAs(UnmanagedType.IDispatch)] object SurfaceNormal1, [MarshalAs(UnmanagedType.IDispatch)] object SurfaceNormal2);
        /// <summary>
        /// The five input arguments arrive as VARIANTs (UnmanagedType.Struct) and surface as
        /// object, so this declaration does not fix their element types. MotorValue is a VARIANT
        /// passed by reference and is the only slot here a listener can write back into.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int MotorOutputTimeStepChangeNotify(double Time, [MarshalAs(UnmanagedType.Struct)] object MotorNames, [MarshalAs(UnmanagedType.Struct)] object Position, [MarshalAs(UnmanagedType.Struct)] object Velocity, [MarshalAs(UnmanagedType.Struct)] object Acceleration, [MarshalAs(UnmanagedType.Struct)] object ForceOrTorque, [MarshalAs(UnmanagedType.Struct)] ref object MotorValue);
        /// <summary>
        /// Takes only the time, so the listener has no way to pass anything back except the int
        /// result.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int StartCalculateNotify(double Time);
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int StopCalculateNotify(double Time);
        /// <summary>
        /// Mirrors the motor output call parameter for parameter, with Displacement in place of
        /// Position. ForceTorqueValue is the by-reference VARIANT a listener may set.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ForceOutputTimeStepChangeNotify(double Time, [MarshalAs(UnmanagedType.Struct)] object ForceNames, [MarshalAs(UnmanagedType.Struct)] object Displacement, [MarshalAs(UnmanagedType.Struct)] object Velocity, [MarshalAs(UnmanagedType.Struct)] object Acceleration, [MarshalAs(UnmanagedType.Struct)] object ForceOrTorque, [MarshalAs(UnmanagedType.Struct)] ref object ForceTorqueValue);
        /// <summary>
        /// EventType is a plain int, and this interface defines none of its values.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SpecialMotionEventNotify(double Time, int EventType);
        /// <summary>
        /// DispIds run from 1 to 9 with no gaps. IDispatch callers bind by these numbers, so
        /// renumbering one breaks delivery of that event.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int OutputTimeStepChangeNotify(double Time);
    }

    /// <summary>
    ///    Delegate to handle ForceOutputTimeStepChangeNotify events
    /// </summary>
    [ComVisible(false)]
    public delegate int DMotionStudyEvents_ForceOutputTimeStepChangeNotifyEventHandler(double Time, [MarshalAs(UnmanagedType.Struct)] object ForceNames, [MarshalAs(UnmanagedType.Struct)] object Displacement, [MarshalAs(UnmanagedType.Struct)] object Velocity, [MarshalAs(UnmanagedType.Struct)] object Acceleration, [MarshalAs(UnmanagedType.Struct)] object ForceOrTorque, [MarshalAs(UnmanagedType.Struct)] ref object ForceTorqueValue);

    /// <summary>
    ///    Delegate to handle ForceTimeStepChangeNotify events
    /// </summary>
    [ComVisible(false)]
    public delegate int DMotionStudyEvents_ForceTimeStepChangeNotifyEventHandler([MarshalAs(UnmanagedType.BStr)] string Force, double Time, ref double ForceMagnitude);

    /// <summary>
    ///    Delegate to handle MotorOutputTimeStepChangeNotify events
    /// </summary>
    [ComVisible(false)]
    public delegate int DMotionStudyEvents_MotorOutputTimeStepChangeNotifyEventHandler(double Time, [MarshalAs(UnmanagedType.Struct)] object MotorNames, [MarshalAs(UnmanagedType.Struct)] object Position, [MarshalAs(UnmanagedType.Struct)] object Velocity, [MarshalAs(UnmanagedType.Struct)] object Acceleration, [MarshalAs(UnmanagedType.Struct)] object ForceOrTorque, [MarshalAs(UnmanagedType.Struct)] ref object MotorValue);

    /// <summary>
    ///    Delegate to handle MotorTimeStepChangeNotify events
    /// </summary>
    [ComVisible(false)]
    public delegate int DMotionStudyEvents_MotorTimeStepChangeNotifyEventHandler([MarshalAs(UnmanagedType.BStr)] string Motor, double Time, ref double MotorSpeed);

    /// <summary>
    ///    Delegate to handle OutputTimeStepChangeNotify events
    /// </summary>
    [ComVisible(false)]
    public delegate int DMotionStudyEvents_OutputTimeStepChangeNotifyEventHandler(double Time);

    /// <summary>
    ///    Delegate to handle PartCollideNotify events
    /// </summary>
    [ComVisible(false)]
    public delegate int DMotionStudyEvents_PartCollideNotifyEventHandler(double Time, [MarshalAs(UnmanagedType.IDispatch)] object Component1, [MarshalAs(UnmanagedType.IDispatch)] object Component2, [MarshalAs(UnmanagedType.IDispatch)] object Vector1, [MarshalAs(UnmanagedType.IDispatch)] object Vector2, [MarshalAs(UnmanagedType.IDispatch)] object SurfaceNormal1, [MarshalAs(UnmanagedType.IDispatch)] object SurfaceNormal2);

    /// <summary>
    ///    Delegate to handle SpecialMotionEventNotify events
    /// </summary>
    [ComVisible(false)]
    public delegate int DMotionStudyEvents_SpecialMotionEventNotifyEventHandler(double Time, int EventType);

    /// <summary>
    ///    Delegate to handle StartCalculateNotify events
    /// </summary>
    [ComVisible(false)]
    public delegate int DMotionStudyEvents_StartCalculateNotifyEventHandler(double Time);

    /// <summary>
    ///    Delegate to handle StopCalculateNotify events
    /// </summary>
    [ComVisible(false)]
    public delegate int DMotionStudyEvents_StopCalculateNotifyEventHandler(double Time);
}
