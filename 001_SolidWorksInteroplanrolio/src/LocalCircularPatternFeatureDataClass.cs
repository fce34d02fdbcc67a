/*
 * Declares a creatable COM class for local circular pattern data, forwarding each extern call to
 * the COM object. Like the linear pattern class, it has the three selection-access forms, a count,
 * getter and setter for skipped items, and GetTransform for each instance. Seed components take
 * the place of pattern features. It adds methods to write one instance's angle and offset, read
 * them back, and read all modified instances at once.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.lanrolio
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("F2E81435-13FB-11D5-AEDE-00C04FA0AC51")]
	public class LocalCircularPatternFeatureDataClass : ILocalCircularPatternFeatureData, LocalCircularPatternFeatureData
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool AccessSelections([In][MarshalAs(UnmanagedType.IDispatch)] object TopDoc, [In][MarshalAs(UnmanagedType.IDispatch)] object Component);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool IAccessSelections([In][MarshalAs(UnmanagedType.Interface)] ModelDoc TopDoc, [In][MarshalAs(UnmanagedType.Interface)] Component Component);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ReleaseSelectionAccess();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern int GetAxisType();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		public virtual extern int GetSeedComponentCount();

		[DispId(11)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern object IGetSeedComponentArray();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		public virtual extern void ISetSeedComponentArray([In] int FeatCount, [In][MarshalAs(UnmanagedType.IDispatch)] ref object ArrayDataIn);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		public virtual extern int GetSkippedItemCount();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(15)]
		public virtual extern int IGetSkippedItemArray();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(16)]
		public virtual extern void ISetSkippedItemArray([In] int FeatCount, [In] ref int ArrayDataIn);

		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool IAccessSelections2([In][MarshalAs(UnmanagedType.Interface)] ModelDoc2 TopDoc, [In][MarshalAs(UnmanagedType.Interface)] Component2 Component);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(18)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern MathTransform GetTransform([In] int Instance);

		[DispId(27)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool ModifyInstance([In] int Instance, [In] double AngleFromSeed, [In] bool IsOffsetFromNominal);

		[DispId(28)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetModifiedInstance([In] int Instance, out double AngleFromSeed, out double OffsetFromNominal);

		[DispId(29)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetModifiedInstances();
	}
}
