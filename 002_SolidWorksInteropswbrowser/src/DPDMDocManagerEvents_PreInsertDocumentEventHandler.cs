/*
 * Handler type matching DPDMDocManagerEvents.PreInsertDocument (DispId 4): file name and
 * ToolboxID.
 */
using  System.Runtime.CompilerServices;
using  System.Runtime.InteropServices;

namespace  SolidWorks.Interop.swbrowser
{
    [ComVisible(false)]
    public delegate int DPDMDocManagerEvents_PreInsertDocumentEventHandler([MarshalAs(UnmanagedType.BStr)] string fileName, int ToolboxID);
}
