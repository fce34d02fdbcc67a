/*
 * Binds a creatable COM coclass that reads and writes points as VARIANT arrays through native code
 * under dispatch IDs 1 to 3. The types can only be read, through GetPointsTypes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.lanrolio
{
    [ComImport]
    [Guid("8B776181-7164-4866-BC95-BFC92321886E")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class PrimaryMemberPointLengthFeatureDataClass : IPrimaryMemberPointLengthFeatureData, PrimaryMemberPointLengthFeatureData
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPoints();
        /// <summary>
        /// Points is marshaled as a VARIANT, so an array passed here is wrapped before the call;
        /// the native code returns the bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool SetPoints([In][MarshalAs(UnmanagedType.Struct)] object Points);
        /// <summary>
        /// No setter takes point types, so this VARIANT can only be read.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPointsTypes();
    }
}
