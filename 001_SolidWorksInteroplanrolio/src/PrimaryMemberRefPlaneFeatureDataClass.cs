/*
 * Binds a creatable COM coclass with three groups of members: start and end references, reference
 * axes, and reference locations. Each group has a VARIANT getter, a setter that takes a VARIANT
 * and returns a bool, and a read-only types getter. All nine members run natively under dispatch
 * IDs 1 to 9.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.lanrolio
{
    [ComImport]
    [Guid("C2AB095F-3492-4366-AEA0-2F21FB487D20")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class PrimaryMemberRefPlaneFeatureDataClass : IPrimaryMemberRefPlaneFeatureData, PrimaryMemberRefPlaneFeatureData
    {
        /// <summary>
        /// Returns a VARIANT that callers must cast themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetStartAndEndReferences();
        /// <summary>
        /// Each of the three setters names its parameter RetEntities even though it is an input;
        /// the VARIANT is wrapped and the bool comes from native code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool SetStartAndEndReferences([In][MarshalAs(UnmanagedType.Struct)] object RetEntities);
        /// <summary>
        /// Read-only: there is no setter for the types.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetStartAndEndReferencesTypes();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetReferenceAxes();
        /// <summary>
        /// Same shape as SetStartAndEndReferences: a VARIANT goes in and a bool comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern bool SetReferenceAxes([In][MarshalAs(UnmanagedType.Struct)] object RetEntities);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetReferenceAxesTypes();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetReferenceLocations();
        /// <summary>
        /// Same shape as the other two setters: a VARIANT goes in and a bool comes back from native
        /// code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern bool SetReferenceLocations([In][MarshalAs(UnmanagedType.Struct)] object RetEntities);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetReferenceLocationsTypes();
    }
}
