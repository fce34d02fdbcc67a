/*
 * Binds a creatable COM coclass, found by its GUID, whose four members run in native code: the
 * runtime forwards each call to the COM object under the listed dispatch ID.
 * ClassInterfaceType.None means no class interface is generated, so callers reach these methods
 * through IPartExplodeStep or PartExplodeStep.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.lanrolio
{
    [ComImport]
    [Guid("D4BEDD93-A351-4B2A-81E2-C79D6637D2CA")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class PartExplodeStepClass : IPartExplodeStep, PartExplodeStep
    {
        /// <summary>
        /// The result is a VARIANT that arrives as a plain object, so callers must cast or unpack
        /// it themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1)]
        public virtual extern object GetBodies();
        /// <summary>
        /// Bodies is marshaled as a VARIANT, so whatever array or object the caller passes is
        /// wrapped before it crosses to native code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void SetBodies([In][MarshalAs(UnmanagedType.Struct)] object Bodies);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void SetExplodeDirection([In][MarshalAs(UnmanagedType.IDispatch)] object ExplodeDirection, [In] int ExplDirIndex);
        /// <summary>
        /// Returns the direction as an IDispatch-backed object and writes the index set through
        /// SetExplodeDirection to the out parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetExplodeDirection(out int ExplDirIndex);
    }
}
