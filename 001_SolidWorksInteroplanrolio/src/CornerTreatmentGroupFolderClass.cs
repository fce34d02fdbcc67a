/*
 * Wraps a COM folder object that reports a feature, a count and a collection, each fetched by its
 * own COM call; the class holds no fields, so nothing is cached on the managed side.
 */
namespace SolidWorks.Interop.lanrolio
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	[Guid("1E28978D-A1F9-4FD4-8BD0-7FFCA1D37168")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class CornerTreatmentGroupFolderClass : ICornerTreatmentGroupFolder, CornerTreatmentGroupFolder
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern Feature GetFeature();

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetCornerTreatmentCount();

		/// <summary>
		/// The collection arrives as a VARIANT typed as object, so the caller must cast it.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern object GetCornerTreatments();
	}
}
