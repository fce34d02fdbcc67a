/*
 * Dispatch-only COM event interface with one event, Destroy, at dispatch ID 1.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.swbrowser
{
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[Guid("F4E1A719-13DD-4E9F-BB73-659EDE0CD092")]
	public interface DApplicationEvents
	{
		/// <summary>
		/// PreserveSig returns the int as is, without mapping it to exceptions.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		int Destroy();
	}
}
