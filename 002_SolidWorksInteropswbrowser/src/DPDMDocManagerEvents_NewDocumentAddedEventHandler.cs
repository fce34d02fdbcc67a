/*
 * Handler type matching DPDMDocManagerEvents.NewDocumentAdded (DispId 5): file name, ToolboxID and
 * AddedToBrowser.
 */
using  System.Runtime.CompilerServices;
using  System.Runtime.InteropServices;

namespace  SolidWorks.Interop.swbrowser
{
    [ComVisible(false)]
    public delegate int DPDMDocManagerEvents_NewDocumentAddedEventHandler([MarshalAs(UnmanagedType.BStr)] string fileName, int ToolboxID, int AddedToBrowser);
}
