/*
 * Handler type matching DPDMDocManagerEvents.AfterWritingToDocument (DispId 3), taking one file
 * name.
 */
using  System.Runtime.CompilerServices;
using  System.Runtime.InteropServices;

namespace  SolidWorks.Interop.swbrowser
{
    [ComVisible(false)]
    public delegate int DPDMDocManagerEvents_AfterWritingToDocumentEventHandler([MarshalAs(UnmanagedType.BStr)] string fileName);
}
