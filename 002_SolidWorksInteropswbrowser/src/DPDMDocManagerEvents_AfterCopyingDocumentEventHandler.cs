/*
 * Handler type matching DPDMDocManagerEvents.AfterCopyingDocument (DispId 9): from and to names
 * plus DeleteSource.
 */
using  System.Runtime.CompilerServices;
using  System.Runtime.InteropServices;

namespace  SolidWorks.Interop.swbrowser
{
    [ComVisible(false)]
    public delegate int DPDMDocManagerEvents_AfterCopyingDocumentEventHandler([MarshalAs(UnmanagedType.BStr)] string FromFileName, [MarshalAs(UnmanagedType.BStr)] string ToFileName, int DeleteSource);
}
