/*
 * Binds a creatable COM coclass whose one member, Update, is forwarded to native code under
 * dispatch ID 9 and returns a bool.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.lanrolio
{
    [ComImport]
    [Guid("6A599AB7-191A-4CBE-8F72-4B0AA2710E15")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class PlaneManipulatorClass : IPlaneManipulator, PlaneManipulator
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern bool Update();
    }
}
