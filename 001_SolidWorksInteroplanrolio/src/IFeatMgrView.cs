/*
 * Declares a dual COM interface whose members return window handles as int or long. It also
 * returns a control object through either IDispatch or IUnknown, and status values from view
 * actions.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.lanrolio
{
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	[Guid("83A33D75-27C5-11CE-BFD4-00400513BB57")]
	public interface IFeatMgrView
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		int GetFeatMgrViewWnd();

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetControl();

		/// <summary>
		/// Marshals its result as IUnknown, whereas GetControl marshals its result as IDispatch.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IUnknown)]
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		object IGetControl();

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int ActivateView();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		bool DeActivateView();

		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool DeleteView();

		/// <summary>
		/// Returns the handle as a 64-bit long, whereas GetFeatMgrViewWnd returns a 32-bit int.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		long GetFeatMgrViewWndx64();
	}
}
