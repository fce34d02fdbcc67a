/*
 * Parameterless handler type matching DPDMDocManagerEvents.Destroy (DispId 1), returning int.
 */
using  System.Runtime.CompilerServices;
using  System.Runtime.InteropServices;

namespace  SolidWorks.Interop.swbrowser
{
    [ComVisible(false)]
    public delegate int DPDMDocManagerEvents_DestroyEventHandler();
}
