/*
 * Declares a hidden dual COM interface with one member, DispId 1, whose result is marshalled as an
 * IDispatch pointer and reaches callers as an untyped object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.lanrolio
{
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("912EFDB8-DF20-4AD8-97CA-73548B804141")]
	[ComImport]
	public interface IFamilyTableAnnotation
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetSheet();
	}
}
