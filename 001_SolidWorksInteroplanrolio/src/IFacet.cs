/*
 * Declares a COM-imported dual interface. Each call is forwarded by its DispId to the native
 * object behind the runtime-callable wrapper. Object results come back either as IDispatch
 * pointers or as VARIANTs.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.lanrolio
{
	[Guid("8A6AF228-ED55-4B1A-AB60-132A46C7E414")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IFacet
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetBody();

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Select([In] bool Append, [In] [MarshalAs(UnmanagedType.IDispatch)] object Data);

		/// <summary>
		/// The result is a VARIANT unpacked into object, so callers must cast it themselves.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetFacetEdges();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetFacetVertices();
	}
}
