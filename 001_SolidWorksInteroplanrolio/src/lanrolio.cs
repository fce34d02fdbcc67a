/*
 * Declares managed wrapper classes for three COM coclasses, so managed code can create or receive
 * these objects and call into their native implementation. Every member is an extern InternalCall
 * with no managed body. The runtime routes each call through the COM interfaces the class lists.
 * DispId gives each member's dispatch identifier, and the MarshalAs attributes fix how values
 * cross the boundary, as IDispatch or IUnknown pointers, BSTR strings or VARIANTs. Any state lives
 * in the COM object, not in these classes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.lanrolio
{
	/// <summary>
	/// ComImport with the Guid binds this class to its CLSID; ClassInterfaceType.None generates no
	/// class interface, so callers go through the implemented interfaces.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("2ECFE496-DED1-4C01-9B4C-9D2B879F85DA")]
	[ClassInterface(ClassInterfaceType.None)]
	public class FamilyTableFeatureClass : IFamilyTableFeature, FamilyTableFeature
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetFeature();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetModelName();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern int GetTableAnnotationCount();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void SetUseAllConfigurations([In] bool UseAllConfigs);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern int GetSequenceStartNumber();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern void SetSequenceStartNumber([In] int Start);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern int GetSequenceNumberIncrement();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		public virtual extern void SetSequenceNumberIncrement([In] int Increment);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		public virtual extern bool GetFollowConfigTreeOrder();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		public virtual extern void SetFollowConfigTreeOrder([In] bool Flag);

		/// <summary>
		/// A Struct return is a VARIANT converted to a plain object, so callers must cast the
		/// result to whatever the COM side placed in it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetTableAnnotations();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		public virtual extern bool GetUseAllConfigurations();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetConfigurations([In] int Criteria);

		/// <summary>
		/// Both arrays travel as VARIANTs, so any object the marshaller can wrap in a VARIANT is
		/// accepted here.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		public virtual extern void SetConfigurations([In] [MarshalAs(UnmanagedType.Struct)] object ConfigArray, [In] [MarshalAs(UnmanagedType.Struct)] object VisibilityArray);
	}
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("B0FD2A48-134F-4C92-8156-2C30D56E30C8")]
	[ClassInterface(ClassInterfaceType.None)]
	public class FaultEntityClass : IFaultEntity, FaultEntity
	{
		/// <summary>
		/// SpecialName with the get_ prefix gives this the shape of an indexed property getter,
		/// where Index picks the entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[SpecialName]
		public virtual extern int get_ErrorCode([In] int Index);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object get_Entity2([In] int Index);
	}
	/// <summary>
	/// ComSourceInterfaces names DFeatMgrViewEvents as the event source in the null-separated list
	/// format that attribute expects; DFeatMgrViewEvents_Event lets handlers attach as .NET events.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("83A33D77-27C5-11CE-BFD4-00400513BB57")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("SolidWorks.Interop.lanrolio.DFeatMgrViewEvents\0\0")]
	public class FeatMgrViewClass : IFeatMgrView, FeatMgrView, DFeatMgrViewEvents_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern int GetFeatMgrViewWnd();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetControl();

		/// <summary>
		/// Same control as GetControl, but marshalled as an IUnknown pointer rather than IDispatch.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		public virtual extern object IGetControl();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern int ActivateView();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern bool DeActivateView();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern bool DeleteView();

		/// <summary>
		/// Returns the window value as a 64-bit long, where GetFeatMgrViewWnd returns a 32-bit int.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern long GetFeatMgrViewWndx64();
	}
}
