/*
 * Declares the COM event interface for a PDM document manager's destroy, write, insert, add,
 * delete and copy notifications, and PDMDocManagerClass names it as its source interface. Each
 * method's DispId equals the value of the same event in swPDMDocManagerEvents_e.
 */
using  System;
using  System.Runtime.CompilerServices;
using  System.Runtime.InteropServices;

namespace  SolidWorks.Interop.swbrowser
{
    /// <summary>
    /// Dispatch-only, so calls arrive by DispId through IDispatch, and the DispIds bind each event
    /// rather than the method order.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), Guid("5E6EC4A7-98E1-429B-A84A-EFBD62447740")]
    public interface DPDMDocManagerEvents
    {
        /// <summary>
        /// PreserveSig passes each int result back unchanged instead of mapping it to an exception.
        /// </summary>
        [PreserveSig, DispId(1)]
        int Destroy();

        [PreserveSig, DispId(2)]
        int BeforeWritingToDocument([MarshalAs(UnmanagedType.BStr)] string fileName);

        [PreserveSig, DispId(3)]
        int AfterWritingToDocument([MarshalAs(UnmanagedType.BStr)] string fileName);

        [PreserveSig, DispId(4)]
        int PreInsertDocument([MarshalAs(UnmanagedType.BStr)] string fileName, int ToolboxID);

        [PreserveSig, DispId(5)]
        int NewDocumentAdded([MarshalAs(UnmanagedType.BStr)] string fileName, int ToolboxID, int AddedToBrowser);

        [PreserveSig, DispId(6)]
        int BeforeDeletingDocument([MarshalAs(UnmanagedType.BStr)] string fileName);

        [PreserveSig, DispId(7)]
        int AfterDeletingDocument([MarshalAs(UnmanagedType.BStr)] string fileName);

        [PreserveSig, DispId(8)]
        int BeforeCopyingDocument([MarshalAs(UnmanagedType.BStr)] string FromFileName, [MarshalAs(UnmanagedType.BStr)] string ToFileName, int DeleteSource);

        [PreserveSig, DispId(9)]
        int AfterCopyingDocument([MarshalAs(UnmanagedType.BStr)] string FromFileName, [MarshalAs(UnmanagedType.BStr)] string ToFileName, int DeleteSource);
    }
}
