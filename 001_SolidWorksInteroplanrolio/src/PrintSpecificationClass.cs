/*
 * Binds a creatable COM coclass with three native void members that add a page range, reset the
 * ranges and restore defaults.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.lanrolio
{
    [ComImport]
    [Guid("36E024C8-3614-4CE8-BE88-42FDC7578123")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class PrintSpecificationClass : IPrintSpecification, PrintSpecification
    {
        /// <summary>
        /// Both page numbers are passed by value as ints; nothing here checks that FirstPage is no
        /// greater than LastPage.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void AddPrintRange([In] int FirstPage, [In] int LastPage);
        /// <summary>
        /// Takes no arguments and returns nothing, so callers get no sign of whether it succeeded.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void ResetPrintRange();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void RestoreDefaults();
    }
}
