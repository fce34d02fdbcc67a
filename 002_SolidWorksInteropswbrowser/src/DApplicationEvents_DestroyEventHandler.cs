/*
 * Destroy handler type; its int result goes back to the event source.
 */
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.swbrowser
{
	[ComVisible(false)]
	public delegate int DApplicationEvents_DestroyEventHandler();
}
