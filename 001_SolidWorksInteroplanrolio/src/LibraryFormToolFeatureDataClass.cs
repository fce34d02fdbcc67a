/*
 * Declares a creatable COM class whose extern members forward to the COM object. It covers
 * selection access and its release, setting a placement face from a face and a pick point, reading
 * a punch identifier as a BSTR, and passing four display flags in one call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.lanrolio
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("599AE275-C500-4A29-B552-0D2E07D8F4EF")]
	[ClassInterface(ClassInterfaceType.None)]
	public class LibraryFormToolFeatureDataClass : ILibraryFormToolFeatureData, LibraryFormToolFeatureData
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern bool AccessSelections([In][MarshalAs(UnmanagedType.IDispatch)] object TopDoc, [In][MarshalAs(UnmanagedType.IDispatch)] object Component);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void ReleaseSelectionAccess();

		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetPlacementFace([In][MarshalAs(UnmanagedType.IDispatch)] object Face, [In][MarshalAs(UnmanagedType.IDispatch)] object PickPoint);

		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string GetPunchID();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		public virtual extern void OverrideDocumentSettings([In] bool OverrideSettings, [In] bool ShowPunch, [In] bool ShowProfile, [In] bool ShowCenter);
	}
}
