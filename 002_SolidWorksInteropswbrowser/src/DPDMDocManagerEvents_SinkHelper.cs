/*
 * Sink object the COM source calls for each of nine document events. Each method forwards its
 * arguments to the matching delegate and returns the delegate's int result, or 0 when that
 * delegate is null. The provider creates one helper per subscription and sets only the delegate
 * for that event, so the other eight methods of a given helper return 0.
 */
namespace SolidWorks.Interop.swbrowser
{
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public sealed class DPDMDocManagerEvents_SinkHelper : DPDMDocManagerEvents
	{
		/// <summary>
		/// Cookie from Advise, stored by the provider so remove can Unadvise this helper; 0 until
		/// then.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Delegate fields are public so the provider can assign and compare them directly.
		/// </summary>
		public DPDMDocManagerEvents_DestroyEventHandler m_DestroyDelegate;

		public DPDMDocManagerEvents_BeforeWritingToDocumentEventHandler m_BeforeWritingToDocumentDelegate;

		public DPDMDocManagerEvents_AfterWritingToDocumentEventHandler m_AfterWritingToDocumentDelegate;

		public DPDMDocManagerEvents_PreInsertDocumentEventHandler m_PreInsertDocumentDelegate;

		public DPDMDocManagerEvents_NewDocumentAddedEventHandler m_NewDocumentAddedDelegate;

		public DPDMDocManagerEvents_BeforeDeletingDocumentEventHandler m_BeforeDeletingDocumentDelegate;

		public DPDMDocManagerEvents_AfterDeletingDocumentEventHandler m_AfterDeletingDocumentDelegate;

		public DPDMDocManagerEvents_BeforeCopyingDocumentEventHandler m_BeforeCopyingDocumentDelegate;

		public DPDMDocManagerEvents_AfterCopyingDocumentEventHandler m_AfterCopyingDocumentDelegate;

		/// <summary>
		/// Example: a helper added for NewDocumentAdded gets a Destroy call, finds this field null
		/// and returns 0.
		/// </summary>
		public int Destroy()
		{
			if (m_DestroyDelegate != null)
			{
				return m_DestroyDelegate();
			}
			return 0;
		}

		public int BeforeWritingToDocument(string DocName)
		{
			if (m_BeforeWritingToDocumentDelegate != null)
			{
				return m_BeforeWritingToDocumentDelegate(DocName);
			}
			return 0;
		}

		public int AfterWritingToDocument(string DocName)
		{
			if (m_AfterWritingToDocumentDelegate != null)
			{
				return m_AfterWritingToDocumentDelegate(DocName);
			}
			return 0;
		}

		/// <summary>
		/// Passes the name and type unchanged; the handler's int goes straight back to the source.
		/// </summary>
		public int PreInsertDocument(string DocName, int DocType)
		{
			if (m_PreInsertDocumentDelegate != null)
			{
				return m_PreInsertDocumentDelegate(DocName, DocType);
			}
			return 0;
		}

		public int NewDocumentAdded(string DocName, int DocType, int DocID)
		{
			if (m_NewDocumentAddedDelegate != null)
			{
				return m_NewDocumentAddedDelegate(DocName, DocType, DocID);
			}
			return 0;
		}

		public int BeforeDeletingDocument(string DocName)
		{
			if (m_BeforeDeletingDocumentDelegate != null)
			{
				return m_BeforeDeletingDocumentDelegate(DocName);
			}
			return 0;
		}

		public int AfterDeletingDocument(string DocName)
		{
			if (m_AfterDeletingDocumentDelegate != null)
			{
				return m_AfterDeletingDocumentDelegate(DocName);
			}
			return 0;
		}

		/// <summary>
		/// The argument order of old name, new name, then type is kept when calling the handler.
		/// </summary>
		public int BeforeCopyingDocument(string OldDocName, string NewDocName, int DocType)
		{
			if (m_BeforeCopyingDocumentDelegate != null)
			{
				return m_BeforeCopyingDocumentDelegate(OldDocName, NewDocName, DocType);
			}
			return 0;
		}

		public int AfterCopyingDocument(string OldDocName, string NewDocName, int DocType)
		{
			if (m_AfterCopyingDocumentDelegate != null)
			{
				return m_AfterCopyingDocumentDelegate(OldDocName, NewDocName, DocType);
			}
			return 0;
		}

		/// <summary>
		/// Internal, so only code in this assembly creates helpers; all fields start cleared until
		/// the provider fills them.
		/// </summary>
		internal DPDMDocManagerEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_DestroyDelegate = null;
			m_BeforeWritingToDocumentDelegate = null;
			m_AfterWritingToDocumentDelegate = null;
			m_PreInsertDocumentDelegate = null;
			m_NewDocumentAddedDelegate = null;
			m_BeforeDeletingDocumentDelegate = null;
			m_AfterDeletingDocumentDelegate = null;
			m_BeforeCopyingDocumentDelegate = null;
			m_AfterCopyingDocumentDelegate = null;
		}
	}
}
