/*
 * Numbers the nine PDM document-manager events, and each value equals the DispId of the same-named
 * method in DPDMDocManagerEvents.
 */
using  System;
using  System.Runtime.InteropServices;
using  System.Runtime.CompilerServices;

namespace  SolidWorks.Interop.swbrowser
{
    [Guid("7CC73AFA-99E5-4AA9-BDF0-D7D1EC76B171")]
    public enum swPDMDocManagerEvents_e
    {
        /// <summary>
        /// Corresponds to DPDMDocManagerEvents.Destroy, DispId 1.
        /// </summary>
        swPDMDestroy = 1,
        swBeforeWritingToDocument = 2,
        swAfterWritingToDocument = 3,
        swPreInsertDocument = 4,
        swNewDocumentAdded = 5,
        swBeforeDeletingDocument = 6,
        swAfterDeletingDocument = 7,
        swBeforeCopyingDocument = 8,
        swAfterCopyingDocument = 9
    }
}
