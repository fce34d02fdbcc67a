/*
 * Wraps a COM class that exposes a feature getter and the selection-access pair, forwarding every
 * call through COM because none of the extern members has a managed body.
 */
namespace SolidWorks.Interop.lanrolio
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[ClassInterface(ClassInterfaceType.None)]
	[Guid("99BBE860-2D15-480C-A061-E24C338F862F")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	public class CornerTreatmentFeatureDataClass : ICornerTreatmentFeatureData, CornerTreatmentFeatureData
	{
		/// <summary>
		/// Unlike the IDispatch-typed results in the other wrappers, the feature comes back as a
		/// typed Feature interface pointer.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern Feature GetFeature();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern bool AccessSelections([In][MarshalAs(UnmanagedType.IDispatch)] object TopDoc, [In][MarshalAs(UnmanagedType.IDispatch)] object Component);

		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ReleaseSelectionAccess();
	}
}
