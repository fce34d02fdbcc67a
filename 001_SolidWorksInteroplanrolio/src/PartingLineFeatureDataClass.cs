/*
 * Binds a creatable COM coclass whose members all run natively under fixed dispatch IDs. Most data
 * has two forms: a VARIANT-based method for late-bound callers and an I-prefixed method that takes
 * an explicit count and typed interface pointers. The count methods, such as GetPartingLinesCount
 * and GetEntitiesToSplitCount, sit beside the I-prefixed getters and setters that take a Count.
 * AccessSelections takes the top document and a component as interface pointers, and
 * ReleaseSelectionAccess is its argument-free counterpart.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.lanrolio
{
    [ComImport]
    [Guid("35C4CA38-9625-4303-9660-266F91F6C9B4")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class PartingLineFeatureDataClass : IPartingLineFeatureData, PartingLineFeatureData
    {
        /// <summary>
        /// Both arguments are marshaled as COM interface pointers, not IDispatch, so they must be
        /// real ModelDoc2 and Component2 objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern bool AccessSelections([In][MarshalAs(UnmanagedType.Interface)] ModelDoc2 TopDoc, [In][MarshalAs(UnmanagedType.Interface)] Component2 Component);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void ReleaseSelectionAccess();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern int GetPartingLinesCount();
        /// <summary>
        /// Returns one Edge typed as an interface rather than a VARIANT, even though it takes a
        /// count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Edge IGetPartingLines([In] int Count);
        /// <summary>
        /// EntIn goes by reference as an Edge interface pointer, so native code gets a pointer to
        /// the caller's reference rather than a copy of its value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void ISetPartingLines([In] int Count, [In][MarshalAs(UnmanagedType.Interface)] ref Edge EntIn);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern bool DraftAnalysis([In] double Angle);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern int GetFacesByTypeCount([In] int Type);
        /// <summary>
        /// Type picks which faces come back in the VARIANT; IGetFacesByType takes the same type
        /// plus a count and returns a typed Face2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetFacesByType([In] int Type);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Face2 IGetFacesByType([In] int Type, [In] int Count);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern int Status();
        /// <summary>
        /// Two VARIANTs come back: the entities as the result and a second value through the out
        /// parameter TypeArr.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetEntitiesToSplit([MarshalAs(UnmanagedType.Struct)] out object TypeArr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern void SetEntitiesToSplit([In][MarshalAs(UnmanagedType.Struct)] object PVar);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern int GetEntitiesToSplitCount();
        /// <summary>
        /// Typed form of GetEntitiesToSplit: the entity comes back as IDispatch and TypeArr as a
        /// single int through an out parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object IGetEntitiesToSplit([In] int Count, out int TypeArr);
        /// <summary>
        /// EntIn is passed by reference as an IDispatch pointer, paired with the count given in
        /// Count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern void ISetEntitiesToSplit([In] int Count, [In][MarshalAs(UnmanagedType.IDispatch)] ref object EntIn);
    }
}
