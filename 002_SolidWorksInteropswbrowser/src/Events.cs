/*
 * Declares the subscription interfaces for DApplicationEvents and DPDMDocManagerEvents.
 * ComEventInterface ties each interface to its source interface and to the provider the runtime
 * creates. Every event appears as an add_ and remove_ pair that takes the matching handler
 * delegate, so the first interface offers one event and the second offers nine.
 */
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.swbrowser
{
	/// <summary>
	/// What a caller subscribes through; the runtime creates the provider on the host object and
	/// forwards each add_ and remove_ call to it. The providers implement methods, not events.
	/// </summary>
	[ComEventInterface(typeof(DApplicationEvents), typeof(DApplicationEvents_EventProvider))]
	[ComVisible(false)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface DApplicationEvents_Event
	{
		/// <summary>
		/// Each add_ is followed by its remove_, which takes the same delegate type, so a handler
		/// passed to one can be passed to the other.
		/// </summary>
		void add_Destroy(DApplicationEvents_DestroyEventHandler handler);

		void remove_Destroy(DApplicationEvents_DestroyEventHandler handler);
	}

	/// <summary>
	/// The Destroy pair here uses DPDMDocManagerEvents_DestroyEventHandler, a different delegate
	/// type from DApplicationEvents_DestroyEventHandler. A handler built for one source therefore
	/// cannot be passed to the other.
	/// </summary>
	[ComEventInterface(typeof(DPDMDocManagerEvents), typeof(DPDMDocManagerEvents_EventProvider))]
	[ComVisible(false)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface DPDMDocManagerEvents_Event
	{
		void add_Destroy(DPDMDocManagerEvents_DestroyEventHandler handler);

		void remove_Destroy(DPDMDocManagerEvents_DestroyEventHandler handler);

		/// <summary>
		/// The Before and After pairs are separate events, so a handler that wants both sides of a
		/// write subscribes to each one.
		/// </summary>
		void add_BeforeWritingToDocument(DPDMDocManagerEvents_BeforeWritingToDocumentEventHandler handler);

		void remove_BeforeWritingToDocument(DPDMDocManagerEvents_BeforeWritingToDocumentEventHandler handler);

		void add_AfterWritingToDocument(DPDMDocManagerEvents_AfterWritingToDocumentEventHandler handler);

		void remove_AfterWritingToDocument(DPDMDocManagerEvents_AfterWritingToDocumentEventHandler handler);

		void add_PreInsertDocument(DPDMDocManagerEvents_PreInsertDocumentEventHandler handler);

		void remove_PreInsertDocument(DPDMDocManagerEvents_PreInsertDocumentEventHandler handler);

		void add_NewDocumentAdded(DPDMDocManagerEvents_NewDocumentAddedEventHandler handler);

		void remove_NewDocumentAdded(DPDMDocManagerEvents_NewDocumentAddedEventHandler handler);

		void add_BeforeDeletingDocument(DPDMDocManagerEvents_BeforeDeletingDocumentEventHandler handler);

		void remove_BeforeDeletingDocument(DPDMDocManagerEvents_BeforeDeletingDocumentEventHandler handler);

		void add_AfterDeletingDocument(DPDMDocManagerEvents_AfterDeletingDocumentEventHandler handler);

		void remove_AfterDeletingDocument(DPDMDocManagerEvents_AfterDeletingDocumentEventHandler handler);

		void add_BeforeCopyingDocument(DPDMDocManagerEvents_BeforeCopyingDocumentEventHandler handler);

		void remove_BeforeCopyingDocument(DPDMDocManagerEvents_BeforeCopyingDocumentEventHandler handler);

		void add_AfterCopyingDocument(DPDMDocManagerEvents_AfterCopyingDocumentEventHandler handler);

		void remove_AfterCopyingDocument(DPDMDocManagerEvents_AfterCopyingDocumentEventHandler handler);
	}
}
