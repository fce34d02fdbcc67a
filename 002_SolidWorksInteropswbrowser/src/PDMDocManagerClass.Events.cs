/*
 * Gives PDMDocManagerClass the nine add_ and remove_ pairs of DPDMDocManagerEvents_Event, member
 * for member, with the same names and delegate types. Callers holding the class can subscribe and
 * unsubscribe the document manager's events directly.
 */
using  System.Runtime.InteropServices;

namespace  SolidWorks.Interop.swbrowser
{
    /// <summary>
    /// The DPDMDocManagerEvents_Event members, forwarded to the COM object like the others.
    /// </summary>
    public partial class PDMDocManagerClass
    {
        /// <summary>
        /// Marked extern, each method has no managed body here. Marked virtual, each can be
        /// overridden by a class derived from PDMDocManagerClass.
        /// </summary>
        public virtual extern void add_Destroy(DPDMDocManagerEvents_DestroyEventHandler handler);

        public virtual extern void remove_Destroy(DPDMDocManagerEvents_DestroyEventHandler handler);

        public virtual extern void add_BeforeWritingToDocument(DPDMDocManagerEvents_BeforeWritingToDocumentEventHandler handler);

        public virtual extern void remove_BeforeWritingToDocument(DPDMDocManagerEvents_BeforeWritingToDocumentEventHandler handler);

        public virtual extern void add_AfterWritingToDocument(DPDMDocManagerEvents_AfterWritingToDocumentEventHandler handler);

        public virtual extern void remove_AfterWritingToDocument(DPDMDocManagerEvents_AfterWritingToDocumentEventHandler handler);

        public virtual extern void add_PreInsertDocument(DPDMDocManagerEvents_PreInsertDocumentEventHandler handler);

        public virtual extern void remove_PreInsertDocument(DPDMDocManagerEvents_PreInsertDocumentEventHandler handler);

        public virtual extern void add_NewDocumentAdded(DPDMDocManagerEvents_NewDocumentAddedEventHandler handler);

        public virtual extern void remove_NewDocumentAdded(DPDMDocManagerEvents_NewDocumentAddedEventHandler handler);

        /// <summary>
        /// As with writing and copying, deleting has separate Before and After pairs that are
        /// subscribed one by one.
        /// </summary>
        public virtual extern void add_BeforeDeletingDocument(DPDMDocManagerEvents_BeforeDeletingDocumentEventHandler handler);

        public virtual extern void remove_BeforeDeletingDocument(DPDMDocManagerEvents_BeforeDeletingDocumentEventHandler handler);

        public virtual extern void add_AfterDeletingDocument(DPDMDocManagerEvents_AfterDeletingDocumentEventHandler handler);

        public virtual extern void remove_AfterDeletingDocument(DPDMDocManagerEvents_AfterDeletingDocumentEventHandler handler);

        public virtual extern void add_BeforeCopyingDocument(DPDMDocManagerEvents_BeforeCopyingDocumentEventHandler handler);

        public virtual extern void remove_BeforeCopyingDocument(DPDMDocManagerEvents_BeforeCopyingDocumentEventHandler handler);

        public virtual extern void add_AfterCopyingDocument(DPDMDocManagerEvents_AfterCopyingDocumentEventHandler handler);

        /// <summary>
        /// This is the last pair. A pair added to DPDMDocManagerEvents_Event needs its add_ and
        /// remove_ here as well, with the same delegate type.
        /// </summary>
        public virtual extern void remove_AfterCopyingDocument(DPDMDocManagerEvents_AfterCopyingDocumentEventHandler handler);
    }
}
