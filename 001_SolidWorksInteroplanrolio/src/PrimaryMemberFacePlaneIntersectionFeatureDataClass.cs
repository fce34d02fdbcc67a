/*
 * Binds a creatable COM coclass whose members pass VARIANT arrays to and from native code. The
 * parameter faces and the intersecting planes and faces each have a getter and a setter, and each
 * setter returns a bool. GetIntersectingObjectTypes has no setter and returns only a VARIANT.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.lanrolio
{
    [ComImport]
    [Guid("87DB67E8-04A4-47C2-BADC-B21658726B17")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class PrimaryMemberFacePlaneIntersectionFeatureDataClass : IPrimaryMemberFacePlaneIntersectionFeatureData, PrimaryMemberFacePlaneIntersectionFeatureData
    {
        /// <summary>
        /// The faces come back as a VARIANT-wrapped object that callers must cast to an array
        /// themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetParameterFaces();
        /// <summary>
        /// Faces is wrapped as a VARIANT before crossing to native code, and the bool result is
        /// passed back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool SetParameterFaces([In][MarshalAs(UnmanagedType.Struct)] object Faces);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetIntersectingPlanesAndFaces();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern bool SetIntersectingPlanesAndFaces([In][MarshalAs(UnmanagedType.Struct)] object RefList);
        /// <summary>
        /// Read-only: no setter takes types, so they can only be read, here as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetIntersectingObjectTypes();
    }
}
