/*
 * Binds a creatable COM coclass whose members run natively under their dispatch IDs.
 * AccessSelections and ReleaseSelectionAccess match the pair on the parting line class. The
 * parting lines come in three forms: a type, a count, and a count-based getter and setter that use
 * IDispatch instead of a typed Edge.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.lanrolio
{
    [ComImport]
    [Guid("29AB8541-2C74-461D-BCFC-93BD90F34217")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class PartingSurfaceFeatureDataClass : IPartingSurfaceFeatureData, PartingSurfaceFeatureData
    {
        /// <summary>
        /// TopDoc and Component are marshaled as plain interface pointers, so late-bound wrappers
        /// that only expose IDispatch will not match.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern bool AccessSelections([In][MarshalAs(UnmanagedType.Interface)] ModelDoc2 TopDoc, [In][MarshalAs(UnmanagedType.Interface)] Component2 Component);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void ReleaseSelectionAccess();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern int GetPartingLinesType();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern int GetPartingLinesCount();
        /// <summary>
        /// Unlike the parting line class, this returns an IDispatch object, so callers must cast it
        /// to the entity type they expect.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object IGetPartingLines([In] int Count);
        /// <summary>
        /// EntIn goes by reference as an IDispatch pointer along with Count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void ISetPartingLines([In] int Count, [In][MarshalAs(UnmanagedType.IDispatch)] ref object EntIn);
    }
}
