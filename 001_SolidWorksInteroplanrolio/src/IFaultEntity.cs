/*
 * Declares a dual COM interface with two indexed property getters. SpecialName marks each get_
 * method as a property accessor that takes an int index and returns one value for it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.lanrolio
{
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("9EF72595-1414-46BF-B4BB-B0DA133C893C")]
	[ComImport]
	public interface IFaultEntity
	{
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		int get_ErrorCode([In] int Index);

		[DispId(4)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		object get_Entity2([In] int Index);
	}
}
