/*
 * Handler type matching DPDMDocManagerEvents.AfterDeletingDocument (DispId 7), taking one file
 * name.
 */
using  System.Runtime.CompilerServices;
using  System.Runtime.InteropServices;

namespace  SolidWorks.Interop.swbrowser
{
    [ComVisible(false)]
    public delegate int DPDMDocManagerEvents_AfterDeletingDocumentEventHandler([MarshalAs(UnmanagedType.BStr)] string fileName);
}
