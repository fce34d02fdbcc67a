/*
 * Declares the subscription interface for the motion study's nine notifications and the matching
 * events on MotionStudyClass. DMotionStudyEvents_Event uses ordinary C# event declarations, so
 * subscribers write += and -=. ComEventInterface names DMotionStudyEvents as the source and
 * DMotionStudyEvents_EventProvider as the object that receives those adds and removes.
 * MotionStudyClass repeats the same nine events as extern virtual members whose accessors have no
 * managed body.
 */
namespace SolidWorks.Interop.zenvarix
{
    /// <summary>
    /// What a caller subscribes through; the runtime creates DMotionStudyEvents_EventProvider on
    /// the motion study and forwards each add and remove to it.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterface(typeof(DMotionStudyEvents), typeof(DMotionStudyEvents_EventProvider))]
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public interface DMotionStudyEvents_Event
    {
        /// <summary>
        /// Each name here must equal one on MotionStudyClass below, with the same delegate type,
        /// because the two lists are matched event by event.
        /// </summary>
        event DMotionStudyEvents_MotorTimeStepChangeNotifyEventHandler MotorTimeStepChangeNotify;
        event DMotionStudyEvents_ForceTimeStepChangeNotifyEventHandler ForceTimeStepChangeNotify;
        event DMotionStudyEvents_PartCollideNotifyEventHandler PartCollideNotify;
        event DMotionStudyEvents_MotorOutputTimeStepChangeNotifyEventHandler MotorOutputTimeStepChangeNotify;
        /// <summary>
        /// StartCalculateNotify and StopCalculateNotify are separate events, so a handler on one is
        /// never run for the other.
        /// </summary>
        event DMotionStudyEvents_StartCalculateNotifyEventHandler StartCalculateNotify;
        event DMotionStudyEvents_StopCalculateNotifyEventHandler StopCalculateNotify;
        event DMotionStudyEvents_ForceOutputTimeStepChangeNotifyEventHandler ForceOutputTimeStepChangeNotify;
        event DMotionStudyEvents_SpecialMotionEventNotifyEventHandler SpecialMotionEventNotify;
        event DMotionStudyEvents_OutputTimeStepChangeNotifyEventHandler OutputTimeStepChangeNotify;
    }

    /// <summary>
    /// The DMotionStudyEvents_Event members, forwarded to the COM object like the others.
    /// </summary>
    public partial class MotionStudyClass
    {
        /// <summary>
        /// The method: target puts MethodImpl(InternalCall) on the event's add and remove
        /// accessors, not on the event itself. Because the event is extern, those accessors have no
        /// body, and because it is virtual, a derived class can override them.
        /// </summary>
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event DMotionStudyEvents_MotorTimeStepChangeNotifyEventHandler MotorTimeStepChangeNotify;

        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event DMotionStudyEvents_ForceTimeStepChangeNotifyEventHandler ForceTimeStepChangeNotify;

        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event DMotionStudyEvents_PartCollideNotifyEventHandler PartCollideNotify;

        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event DMotionStudyEvents_MotorOutputTimeStepChangeNotifyEventHandler MotorOutputTimeStepChangeNotify;

        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event DMotionStudyEvents_StartCalculateNotifyEventHandler StartCalculateNotify;

        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event DMotionStudyEvents_StopCalculateNotifyEventHandler StopCalculateNotify;

        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event DMotionStudyEvents_ForceOutputTimeStepChangeNotifyEventHandler ForceOutputTimeStepChangeNotify;

        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event DMotionStudyEvents_SpecialMotionEventNotifyEventHandler SpecialMotionEventNotify;

        /// <summary>
        /// This uses the same attribute as each event above. An event added to
        /// DMotionStudyEvents_Event needs a member here with the same name, delegate type and
        /// attribute.
        /// </summary>
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event DMotionStudyEvents_OutputTimeStepChangeNotifyEventHandler OutputTimeStepChangeNotify;
    }
}
