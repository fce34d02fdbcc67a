/*
 * Declares a managed wrapper for a COM class whose members have no managed bodies; each extern
 * call is passed by the runtime to the COM object behind the instance. The class implements both
 * the interface and the coclass type it lists, so callers can hold an instance under either type.
 * Arguments marked IDispatch cross as automation object pointers, and objects marked Struct cross
 * as VARIANTs, which is why several results are typed only as object and the caller must cast
 * them.
 */
namespace SolidWorks.Interop.lanrolio
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// ComImport with this Guid makes new on the class ask COM to create the object registered
	/// under that class ID, rather than running managed construction code.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("EF3154CF-8ADE-497F-AF66-A5289B7C4BBF")]
	[ClassInterface(ClassInterfaceType.None)]
	public class CornerReliefFeatureDataClass : ICornerReliefFeatureData, CornerReliefFeatureData
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern bool AccessSelections([In][MarshalAs(UnmanagedType.IDispatch)] object TopDoc, [In][MarshalAs(UnmanagedType.IDispatch)] object Component);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ReleaseSelectionAccess();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetBodyScope();

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int SetBodyScope([In][MarshalAs(UnmanagedType.IDispatch)] object SheetBody);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern bool Initialize([In] int CornerType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern int CollectAllCorners([In] int ReliefType, [MarshalAs(UnmanagedType.Struct)] out object Corners);

		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetCorners([In] int CornerReliefType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		public virtual extern int GetCornerAtIndex([In] int CornerIndex, [MarshalAs(UnmanagedType.IDispatch)] out object Corner);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		public virtual extern int AddNewCorner([In][MarshalAs(UnmanagedType.IDispatch)] object Face1, [In][MarshalAs(UnmanagedType.IDispatch)] object Face2, [In][MarshalAs(UnmanagedType.IDispatch)] object Face3, [In] int ReliefType, [MarshalAs(UnmanagedType.IDispatch)] out object Corner);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		public virtual extern bool RemoveCorner([In] int CornerIndex);
	}
}
