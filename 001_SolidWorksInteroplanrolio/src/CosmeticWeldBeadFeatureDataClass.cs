/*
 * Wraps a COM weld bead data object that reads and writes several entity sets through paired
 * getter and setter calls. Each getter that has an out int returns the entities as a VARIANT, and
 * the COM side writes a type code into that int; the matching setter sends a VARIANT back with no
 * type code. Unlike the other wrappers, AccessSelections here takes typed ModelDoc2 and Component2
 * pointers instead of IDispatch.
 */
namespace SolidWorks.Interop.lanrolio
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("3B2C6C45-2864-43B8-9C53-4B0C7DA27580")]
	[ComImport]
	public class CosmeticWeldBeadFeatureDataClass : ICosmeticWeldBeadFeatureData, CosmeticWeldBeadFeatureData
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern bool AccessSelections([In][MarshalAs(UnmanagedType.Interface)] ModelDoc2 TopDoc, [In][MarshalAs(UnmanagedType.Interface)] Component2 Component);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void ReleaseSelectionAccess();

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetWeldBeadFolder();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(18)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetEntities(out int EntType);

		[DispId(19)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetEntities([In][MarshalAs(UnmanagedType.Struct)] object Entities);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(20)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetEntitiesWeldFrom(out int EntType);

		[DispId(21)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetEntitiesWeldFrom([In][MarshalAs(UnmanagedType.Struct)] object Entities);

		[DispId(22)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetEntitiesWeldTo(out int EntType);

		[DispId(23)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetEntitiesWeldTo([In][MarshalAs(UnmanagedType.Struct)] object Entities);

		[DispId(24)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetEntitiesWeldPath();

		[DispId(25)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetEntitiesWeldPath([In][MarshalAs(UnmanagedType.Struct)] object Entities);

		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(26)]
		public virtual extern object GetReferenceEdges();
	}
}
