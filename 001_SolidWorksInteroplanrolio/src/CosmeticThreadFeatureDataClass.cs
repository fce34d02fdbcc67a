/*
 * Wraps a COM class that offers selection access in two forms, plus queries on patterned
 * transforms. AccessSelections takes untyped IDispatch arguments for late-bound use, while
 * IAccessSelections takes ModelDoc2 and Component2 interface pointers; both calls reach the same
 * COM object through separate dispatch IDs.
 */
namespace SolidWorks.Interop.lanrolio
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	[Guid("154778CB-11FC-40CC-94BE-B857632C499E")]
	public class CosmeticThreadFeatureDataClass : ICosmeticThreadFeatureData, CosmeticThreadFeatureData
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern bool AccessSelections([In][MarshalAs(UnmanagedType.IDispatch)] object TopDoc, [In][MarshalAs(UnmanagedType.IDispatch)] object Component);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern bool IAccessSelections([In][MarshalAs(UnmanagedType.Interface)] ModelDoc2 TopDoc, [In][MarshalAs(UnmanagedType.Interface)] Component2 Component);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ReleaseSelectionAccess();

		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetPatternedTransformsCount();

		/// <summary>
		/// Takes the count as input, yet returns a single MathTransform interface pointer rather
		/// than a collection.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		public virtual extern MathTransform IGetPatternedTransforms([In] int Count);
	}
}
