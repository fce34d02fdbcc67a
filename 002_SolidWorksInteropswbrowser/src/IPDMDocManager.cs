/*
 * Gives a client three setters on a PDM document manager, for a status code, the managed file name
 * and a cancel flag, and each returns a bool.
 */
using  System;
using  System.Runtime.CompilerServices;
using  System.Runtime.InteropServices;

namespace  SolidWorks.Interop.swbrowser
{
    /// <summary>
    /// Dual interface, so both the vtable order and the DispIds must match the COM object.
    /// </summary>
    [ComImport, Guid("859EFC6D-62A4-4872-A204-DFDDC550799D"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPDMDocManager
    {
        [DispId(1)]
        bool SetDocumentStatus([In] int status);

        [DispId(2)]
        bool SetManagedDocument([In, MarshalAs(UnmanagedType.BStr)] string fileName);

        [DispId(3)]
        bool SetCancelOperation([In] int cancelOp);
    }
}
