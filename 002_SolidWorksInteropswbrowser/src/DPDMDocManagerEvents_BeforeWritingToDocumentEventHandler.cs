/*
 * Handler type matching DPDMDocManagerEvents.BeforeWritingToDocument (DispId 2), taking one file
 * name.
 */
using  System.Runtime.CompilerServices;
using  System.Runtime.InteropServices;

namespace  SolidWorks.Interop.swbrowser
{
    [ComVisible(false)]
    public delegate int DPDMDocManagerEvents_BeforeWritingToDocumentEventHandler([MarshalAs(UnmanagedType.BStr)] string fileName);
}
