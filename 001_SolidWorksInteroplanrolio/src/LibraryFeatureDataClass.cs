/*
 * Declares a COM class that callers can create, whose methods have no managed bodies: the runtime
 * routes every call to the registered COM object and converts each argument by the MarshalAs rules
 * shown. The members fall into related groups: selection access and its release, getting and
 * setting the placement plane, references, dimensions, configuration names, and initialization
 * from a file name. Each group can be read either as one VARIANT holding a whole set or through
 * the I-prefixed forms, which take a count. Late-bound callers reach each member by its fixed
 * DispId number, so those numbers must stay as they are.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.lanrolio
{
	/// <summary>
	/// The Guid is the class identifier used to create the COM object. FCanCreate marks the class
	/// as creatable, and ClassInterfaceType.None exposes its members only through the two
	/// interfaces it implements, so an instance can be cast to either.
	/// </summary>
	[ComImport]
	[Guid("330CCC95-878A-42B3-A498-CEF4EE7A0A29")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class LibraryFeatureDataClass : ILibraryFeatureData, LibraryFeatureData
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern bool AccessSelections([In][MarshalAs(UnmanagedType.Interface)] ModelDoc2 PTopDoc, [In][MarshalAs(UnmanagedType.Interface)] Component2 PComponent);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void ReleaseSelectionAccess();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetPlacementPlane(out int Type);

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetPlacementPlane([In][MarshalAs(UnmanagedType.IDispatch)] object PDispIn);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetReferences([MarshalAs(UnmanagedType.Struct)] out object RefType);

		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetReferences([In][MarshalAs(UnmanagedType.Struct)] object RefVar);

		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetReferencesCount();

		[DispId(11)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern object IGetReferences([In] int Count, out int RefType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		public virtual extern void ISetReferences([In] int Count, [In][MarshalAs(UnmanagedType.IDispatch)] ref object RefVar);

		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetDimensions([In] int Type, [MarshalAs(UnmanagedType.Struct)] out object DimName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		public virtual extern bool SetDimension([In] int Type, [In][MarshalAs(UnmanagedType.BStr)] string DimName, [In] double DimVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(15)]
		public virtual extern int GetDimensionsCount([In] int Type);

		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double IGetDimensions([In] int Type, [In] int Count, [MarshalAs(UnmanagedType.BStr)] out string DimName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(17)]
		public virtual extern int GetConfigurationCount();

		[DispId(18)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern object GetAllConfigurationNames();

		[DispId(19)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string IGetAllConfigurationNames([In] int Count);

		[DispId(21)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Initialize([In][MarshalAs(UnmanagedType.BStr)] string FileNameIn);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(22)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetPlacementPlane2([In] int Scope, out int Type);

		[DispId(23)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern object GetReferences2([In] int Scope, [MarshalAs(UnmanagedType.Struct)] out object RefType);

		[DispId(24)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern object IGetReferences2([In] int Scope, [In] int Count, out int RefType);

		[DispId(25)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern object GetReferences3([In] int Scope, [MarshalAs(UnmanagedType.Struct)] out object RefType, [MarshalAs(UnmanagedType.Struct)] out object RefName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(26)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object IGetReferences3([In] int Scope, [In] int Count, out int RefType, [MarshalAs(UnmanagedType.BStr)] out string RefName);
	}
}
