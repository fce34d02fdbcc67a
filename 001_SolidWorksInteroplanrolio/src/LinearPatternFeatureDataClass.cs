/*
 * Declares a creatable COM class for linear pattern data in which every extern member forwards to
 * the COM object. There are three selection-access entry points that differ only in how the
 * document and component are typed: IDispatch, ModelDoc/Component, or ModelDoc2/Component2.
 * ReleaseSelectionAccess takes no arguments. Pattern features, faces, bodies and skipped items
 * each have a count, a getter and a setter, and each setter takes an explicit count beside a
 * by-reference value. The remaining members cover transforms for each instance, feature scope, and
 * the options for instances to vary.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.lanrolio
{
	[ComImport]
	[Guid("F86D1E95-7DE8-11D4-AEB7-00C04FA0AC51")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class LinearPatternFeatureDataClass : ILinearPatternFeatureData, LinearPatternFeatureData
	{
		/// <summary>
		/// IDispatch arguments let any object through at compile time. IAccessSelections and
		/// IAccessSelections2 require the named interfaces instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern bool AccessSelections([In][MarshalAs(UnmanagedType.IDispatch)] object TopDoc, [In][MarshalAs(UnmanagedType.IDispatch)] object Component);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool IAccessSelections([In][MarshalAs(UnmanagedType.Interface)] ModelDoc TopDoc, [In][MarshalAs(UnmanagedType.Interface)] Component Component);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ReleaseSelectionAccess();

		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetD1AxisType();

		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetD2AxisType();

		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetPatternFeatureCount();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(18)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object IGetPatternFeatureArray();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		public virtual extern void ISetPatternFeatureArray([In] int FeatCount, [In][MarshalAs(UnmanagedType.IDispatch)] ref object ArrayDataIn);

		[DispId(21)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetSkippedItemCount();

		[DispId(22)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int IGetSkippedItemArray();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(23)]
		public virtual extern void ISetSkippedItemArray([In] int FeatCount, [In] ref int ArrayDataIn);

		[DispId(24)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool IAccessSelections2([In][MarshalAs(UnmanagedType.Interface)] ModelDoc2 TopDoc, [In][MarshalAs(UnmanagedType.Interface)] Component2 Component);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(26)]
		public virtual extern int GetPatternFaceCount();

		[DispId(27)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern object IGetPatternFaceArray();

		[DispId(28)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ISetPatternFaceArray([In] int FaceCount, [In][MarshalAs(UnmanagedType.IDispatch)] ref object ArrayDataIn);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(30)]
		public virtual extern bool IsDirection2Specified();

		[DispId(32)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetPatternBodyCount();

		[DispId(33)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Body2 IGetPatternBodyArray();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(34)]
		public virtual extern void ISetPatternBodyArray([In] int BodyCount, [In][MarshalAs(UnmanagedType.Interface)] ref Body2 ArrayDataIn);

		[DispId(36)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern MathTransform GetTransform([In] int Instance);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(56)]
		public virtual extern bool SetFeatureScope([In] bool FeatureScopeOption, [In] bool AutoSelectBodies, [In][MarshalAs(UnmanagedType.Struct)] object Bodies);

		[return: MarshalAs(UnmanagedType.IDispatch)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(58)]
		public virtual extern object GetInstanceToVaryOptions();

		[DispId(59)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool SetInstanceToVaryOptions([In][MarshalAs(UnmanagedType.IDispatch)] object InstancesToVaryObj);
	}
}
