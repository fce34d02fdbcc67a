/*
 * Binds a creatable COM coclass whose members run natively under their dispatch IDs. GetFeature
 * returns a typed Feature, while the plane, sketch and member list come back as IDispatch objects
 * or VARIANTs that callers must cast. GetStructureSystemMemberCount is a count method that sits
 * beside the VARIANT list.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.lanrolio
{
    [ComImport]
    [Guid("D71EFE6D-960C-420F-B558-21D864679BDD")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ProfileGroupFolderClass : IProfileGroupFolder, ProfileGroupFolder
    {
        /// <summary>
        /// Marshaled as an interface pointer, so the result arrives already typed as Feature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Feature GetFeature();
        /// <summary>
        /// Comes back as an IDispatch object with no static type; GetSketch works the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetPlane();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetSketch();
        /// <summary>
        /// Returns an int from native code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern int GetStructureSystemMemberCount();
        /// <summary>
        /// The members arrive as a VARIANT; callers must cast it to an array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetStructureSystemMembers();
    }
}
