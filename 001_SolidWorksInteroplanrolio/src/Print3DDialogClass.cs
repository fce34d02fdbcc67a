/*
 * Binds a creatable COM coclass whose one member, UpdateDialog, runs natively under dispatch ID 1
 * and returns a bool.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.lanrolio
{
    [ComImport]
    [Guid("B58F1AF0-AAEF-4C4B-A058-4BE092D2D4A6")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Print3DDialogClass : IPrint3DDialog, Print3DDialog
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern bool UpdateDialog();
    }
}
