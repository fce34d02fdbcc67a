/*
 * Wraps a COM class that exposes only the selection-access pair, taking both arguments as
 * IDispatch pointers so that any automation object can be passed; each extern call is forwarded
 * through COM.
 */
namespace SolidWorks.Interop.lanrolio
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("5A169805-43AC-434D-B371-4B62C62D6F45")]
	public class CrossBreakFeatureDataClass : ICrossBreakFeatureData, CrossBreakFeatureData
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern bool AccessSelections([In][MarshalAs(UnmanagedType.IDispatch)] object TopDoc, [In][MarshalAs(UnmanagedType.IDispatch)] object Component);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void ReleaseSelectionAccess();
	}
}
