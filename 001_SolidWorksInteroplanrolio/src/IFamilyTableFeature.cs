/*
 * Declares a dual COM interface made mostly of Get and Set members that pair up over the same
 * settings. Simple values cross the boundary as bool, int or BSTR strings, while collections are
 * boxed into VARIANTs and surface as object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.lanrolio
{
	[Guid("359B4B4D-8505-4800-BBC9-2D56BCEAC3E6")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IFamilyTableFeature
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetFeature();

		/// <summary>
		/// BStr marshalling converts the native BSTR result into a managed string.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetModelName();

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetTableAnnotationCount();

		/// <summary>
		/// The [In] flag means the value is only copied into the native call and nothing is
		/// marshalled back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void SetUseAllConfigurations([In] bool UseAllConfigs);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		int GetSequenceStartNumber();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void SetSequenceStartNumber([In] int Start);

		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetSequenceNumberIncrement();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		void SetSequenceNumberIncrement([In] int Increment);

		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool GetFollowConfigTreeOrder();

		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetFollowConfigTreeOrder([In] bool Flag);

		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetTableAnnotations();

		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool GetUseAllConfigurations();

		/// <summary>
		/// Criteria is passed by value as an int, and the result comes back boxed in a VARIANT.
		/// </summary>
		[DispId(13)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		object GetConfigurations([In] int Criteria);

		/// <summary>
		/// Both arguments are marshalled as VARIANTs, so any managed array or value boxed in object
		/// is converted before the call.
		/// </summary>
		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetConfigurations([In] [MarshalAs(UnmanagedType.Struct)] object ConfigArray, [In] [MarshalAs(UnmanagedType.Struct)] object VisibilityArray);
	}
}
