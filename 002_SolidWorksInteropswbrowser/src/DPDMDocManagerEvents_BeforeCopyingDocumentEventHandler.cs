/*
 * Handler type matching DPDMDocManagerEvents.BeforeCopyingDocument (DispId 8): from and to names
 * plus DeleteSource.
 */
using  System.Runtime.CompilerServices;
using  System.Runtime.InteropServices;

namespace  SolidWorks.Interop.swbrowser
{
    [ComVisible(false)]
    public delegate int DPDMDocManagerEvents_BeforeCopyingDocumentEventHandler([MarshalAs(UnmanagedType.BStr)] string FromFileName, [MarshalAs(UnmanagedType.BStr)] string ToFileName, int DeleteSource);
}
