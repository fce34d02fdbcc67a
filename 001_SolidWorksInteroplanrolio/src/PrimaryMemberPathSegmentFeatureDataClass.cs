/*
 * Binds a creatable COM coclass that reads and writes path segments as VARIANT arrays through
 * native code under dispatch IDs 1 to 3. The types can only be read, through GetPathSegmentsTypes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.lanrolio
{
    [ComImport]
    [Guid("198B073A-D1D8-455F-B6B8-32AC88A342E0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class PrimaryMemberPathSegmentFeatureDataClass : IPrimaryMemberPathSegmentFeatureData, PrimaryMemberPathSegmentFeatureData
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPathSegments();
        /// <summary>
        /// PathSegments is marshaled as a VARIANT, so an array passed here is wrapped first; the
        /// bool comes straight from native code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool SetPathSegments([In][MarshalAs(UnmanagedType.Struct)] object PathSegments);
        /// <summary>
        /// No matching setter exists, so the types are read-only from this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPathSegmentsTypes();
    }
}
