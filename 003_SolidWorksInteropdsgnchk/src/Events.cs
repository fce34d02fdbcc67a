using System.Runtime.InteropServices;

namespace SolidWorks.Interop.dsgnchk
{
	/// <summary>
	/// Source interface of the design checker; it declares no events.
	/// </summary>
	[ComImport]
	[Guid("56CF4D7F-2F65-427C-AA05-63D16A81BF48")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public interface _ISWDesignCheckEvents
	{
	}

	/// <summary>
	/// What a caller subscribes through; it offers what _ISWDesignCheckEvents_EventProvider
	/// implements, which is no event.
	/// </summary>
	[ComEventInterface(typeof(_ISWDesignCheckEvents), typeof(_ISWDesignCheckEvents_EventProvider))]
	[ComVisible(false)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _ISWDesignCheckEvents_Event
	{
	}
}
