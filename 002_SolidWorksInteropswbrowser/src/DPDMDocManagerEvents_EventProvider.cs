/*
 * Links .NET subscriptions for nine document events to one COM connection point. Every add method
 * locks this instance, runs Init when no connection point is held, advises a new sink helper,
 * stores the cookie and the one delegate for its event, and appends the helper to a single list
 * shared by all events. Every remove method scans that list for the first helper whose delegate
 * for the same event equals the handler and unadvises it. It releases the connection point only if
 * the list held one helper before removal. Dispose runs Cleanup and then suppresses finalization.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace SolidWorks.Interop.swbrowser
{
	internal sealed partial class DPDMDocManagerEvents_EventProvider : DPDMDocManagerEvents_Event, IDisposable
	{
		/// <summary>
		/// A weak reference, so the provider does not keep the COM container alive; Init casts its
		/// Target back to IConnectionPointContainer.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;

		/// <summary>
		/// One list for all nine events; add assigns in each helper only the delegate field for the
		/// event it was added for, which lets remove tell events apart. Null before the first add
		/// and after the last removal.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null until Init runs; reset to null when the last helper is removed, so the next add
		/// looks it up again.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Asks the container for the connection point of the event interface and starts an empty
		/// helper list. The container must still be alive, since Target of a collected weak
		/// reference is null.
		/// </summary>
		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			// Outgoing interface ID passed to FindConnectionPoint.
			Guid riid = new Guid(new byte[16]
			{
				167, 196, 110, 94, 225, 152, 155, 66, 168, 74,
				239, 189, 98, 68, 119, 64
			});
			((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Subscribes a Destroy handler with one helper and one Advise per call, so adding the same
		/// handler twice gives two helpers and two cookies.
		/// </summary>
		public void add_Destroy(DPDMDocManagerEvents_DestroyEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				// lockTaken lets finally call Monitor.Exit only if the lock was actually acquired,
				// even when Enter or a later step throws.
				Monitor.Enter(this, ref lockTaken);
				// Lazy setup: the first add, or the first after a full removal, fetches the
				// connection point and a new list.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DPDMDocManagerEvents_SinkHelper dPDMDocManagerEvents_SinkHelper = new DPDMDocManagerEvents_SinkHelper();
				int pdwCookie = 0;
				// Advise hooks the helper to the COM source and returns a cookie identifying this
				// connection; remove needs it for Unadvise.
				m_ConnectionPoint.Advise(dPDMDocManagerEvents_SinkHelper, out pdwCookie);
				dPDMDocManagerEvents_SinkHelper.m_dwCookie = pdwCookie;
				dPDMDocManagerEvents_SinkHelper.m_DestroyDelegate = handler;
				// If Advise throws, the helper is never listed and the finally block still
				// releases the lock.
				m_aEventSinkHelpers.Add(dPDMDocManagerEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Unsubscribes one Destroy helper. Nothing happens when no helper has been added, when the
		/// list is null after a full removal, or when no delegate matches.
		/// </summary>
		public void remove_Destroy(DPDMDocManagerEvents_DestroyEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					// count is taken before any removal and counts helpers of every event type,
					// not only Destroy helpers.
					int count = m_aEventSinkHelpers.Count;
					int num = 0;
					if (0 < count)
					{
						do
						{
							DPDMDocManagerEvents_SinkHelper dPDMDocManagerEvents_SinkHelper = (DPDMDocManagerEvents_SinkHelper)m_aEventSinkHelpers[num];
							// Delegate Equals compares target and method, so a new delegate built
							// from the same method and instance still matches.
							if (dPDMDocManagerEvents_SinkHelper.m_DestroyDelegate != null && dPDMDocManagerEvents_SinkHelper.m_DestroyDelegate.Equals(handler))
							{
								// Only the first match is removed; a handler added twice needs two
								// remove calls.
								m_aEventSinkHelpers.RemoveAt(num);
								m_ConnectionPoint.Unadvise(dPDMDocManagerEvents_SinkHelper.m_dwCookie);
								// Example: with helpers [Destroy A, NewDocumentAdded B], removing
								// A sees count 2, breaks here, and keeps the connection point for
								// B.
								if (count > 1)
								{
									break;
								}
								// count 1 means the removed helper was the last one: the
								// connection point is released and both fields are nulled, so a
								// later add runs Init again.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							num++;
						}
						while (num < count);
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same pattern as add_Destroy, but stores the handler in the helper's
		/// BeforeWritingToDocument field.
		/// </summary>
		public void add_BeforeWritingToDocument(DPDMDocManagerEvents_BeforeWritingToDocumentEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				// A fresh helper per subscription keeps each cookie tied to one handler.
				DPDMDocManagerEvents_SinkHelper dPDMDocManagerEvents_SinkHelper = new DPDMDocManagerEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(dPDMDocManagerEvents_SinkHelper, out pdwCookie);
				dPDMDocManagerEvents_SinkHelper.m_dwCookie = pdwCookie;
				dPDMDocManagerEvents_SinkHelper.m_BeforeWritingToDocumentDelegate = handler;
				m_aEventSinkHelpers.Add(dPDMDocManagerEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Looks only for a helper whose BeforeWritingToDocument field matches; helpers of other
		/// events are skipped by the null check on that field.
		/// </summary>
		public void remove_BeforeWritingToDocument(DPDMDocManagerEvents_BeforeWritingToDocumentEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int num = 0;
					if (0 < count)
					{
						do
						{
							DPDMDocManagerEvents_SinkHelper dPDMDocManagerEvents_SinkHelper = (DPDMDocManagerEvents_SinkHelper)m_aEventSinkHelpers[num];
							if (dPDMDocManagerEvents_SinkHelper.m_BeforeWritingToDocumentDelegate != null && dPDMDocManagerEvents_SinkHelper.m_BeforeWritingToDocumentDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(num);
								m_ConnectionPoint.Unadvise(dPDMDocManagerEvents_SinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							num++;
						}
						while (num < count);
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Adds an AfterWritingToDocument handler; each call makes and advises its own helper, even
		/// for a handler already added.
		/// </summary>
		public void add_AfterWritingToDocument(DPDMDocManagerEvents_AfterWritingToDocumentEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DPDMDocManagerEvents_SinkHelper dPDMDocManagerEvents_SinkHelper = new DPDMDocManagerEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(dPDMDocManagerEvents_SinkHelper, out pdwCookie);
				dPDMDocManagerEvents_SinkHelper.m_dwCookie = pdwCookie;
				dPDMDocManagerEvents_SinkHelper.m_AfterWritingToDocumentDelegate = handler;
				m_aEventSinkHelpers.Add(dPDMDocManagerEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes the first helper holding an equal AfterWritingToDocument delegate and unadvises
		/// its cookie.
		/// </summary>
		public void remove_AfterWritingToDocument(DPDMDocManagerEvents_AfterWritingToDocumentEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int num = 0;
					if (0 < count)
					{
						do
						{
							DPDMDocManagerEvents_SinkHelper dPDMDocManagerEvents_SinkHelper = (DPDMDocManagerEvents_SinkHelper)m_aEventSinkHelpers[num];
							if (dPDMDocManagerEvents_SinkHelper.m_AfterWritingToDocumentDelegate != null && dPDMDocManagerEvents_SinkHelper.m_AfterWritingToDocumentDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(num);
								m_ConnectionPoint.Unadvise(dPDMDocManagerEvents_SinkHelper.m_dwCookie);
								// Example: with one helper left, count is 1, so after Unadvise the
								// connection point is released and the list dropped.
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							num++;
						}
						while (num < count);
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Adds a PreInsertDocument handler; the helper later forwards the document name and type
		/// to it.
		/// </summary>
		public void add_PreInsertDocument(DPDMDocManagerEvents_PreInsertDocumentEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DPDMDocManagerEvents_SinkHelper dPDMDocManagerEvents_SinkHelper = new DPDMDocManagerEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(dPDMDocManagerEvents_SinkHelper, out pdwCookie);
				dPDMDocManagerEvents_SinkHelper.m_dwCookie = pdwCookie;
				dPDMDocManagerEvents_SinkHelper.m_PreInsertDocumentDelegate = handler;
				m_aEventSinkHelpers.Add(dPDMDocManagerEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes a PreInsertDocument handler. The loop bound stays at the starting count, but
		/// every path that removes an item breaks at once, so the shifted list is never indexed
		/// past its end.
		/// </summary>
		public void remove_PreInsertDocument(DPDMDocManagerEvents_PreInsertDocumentEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int num = 0;
					if (0 < count)
					{
						do
						{
							DPDMDocManagerEvents_SinkHelper dPDMDocManagerEvents_SinkHelper = (DPDMDocManagerEvents_SinkHelper)m_aEventSinkHelpers[num];
							if (dPDMDocManagerEvents_SinkHelper.m_PreInsertDocumentDelegate != null && dPDMDocManagerEvents_SinkHelper.m_PreInsertDocumentDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(num);
								m_ConnectionPoint.Unadvise(dPDMDocManagerEvents_SinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							num++;
						}
						while (num < count);
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Adds a NewDocumentAdded handler, which the helper calls with name, type and ID.
		/// </summary>
		public void add_NewDocumentAdded(DPDMDocManagerEvents_NewDocumentAddedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DPDMDocManagerEvents_SinkHelper dPDMDocManagerEvents_SinkHelper = new DPDMDocManagerEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(dPDMDocManagerEvents_SinkHelper, out pdwCookie);
				dPDMDocManagerEvents_SinkHelper.m_dwCookie = pdwCookie;
				dPDMDocManagerEvents_SinkHelper.m_NewDocumentAddedDelegate = handler;
				m_aEventSinkHelpers.Add(dPDMDocManagerEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes a NewDocumentAdded handler; a handler never added leaves the list and connection
		/// point untouched.
		/// </summary>
		public void remove_NewDocumentAdded(DPDMDocManagerEvents_NewDocumentAddedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int num = 0;
					if (0 < count)
					{
						do
						{
							DPDMDocManagerEvents_SinkHelper dPDMDocManagerEvents_SinkHelper = (DPDMDocManagerEvents_SinkHelper)m_aEventSinkHelpers[num];
							if (dPDMDocManagerEvents_SinkHelper.m_NewDocumentAddedDelegate != null && dPDMDocManagerEvents_SinkHelper.m_NewDocumentAddedDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(num);
								m_ConnectionPoint.Unadvise(dPDMDocManagerEvents_SinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							num++;
						}
						while (num < count);
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Adds a BeforeDeletingDocument handler under the shared lock, creating the connection
		/// point first if none is held.
		/// </summary>
		public void add_BeforeDeletingDocument(DPDMDocManagerEvents_BeforeDeletingDocumentEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DPDMDocManagerEvents_SinkHelper dPDMDocManagerEvents_SinkHelper = new DPDMDocManagerEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(dPDMDocManagerEvents_SinkHelper, out pdwCookie);
				dPDMDocManagerEvents_SinkHelper.m_dwCookie = pdwCookie;
				dPDMDocManagerEvents_SinkHelper.m_BeforeDeletingDocumentDelegate = handler;
				m_aEventSinkHelpers.Add(dPDMDocManagerEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes a BeforeDeletingDocument handler; if Unadvise throws, the helper is already gone
		/// from the list and finally still releases the lock.
		/// </summary>
		public void remove_BeforeDeletingDocument(DPDMDocManagerEvents_BeforeDeletingDocumentEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int num = 0;
					if (0 < count)
					{
						do
						{
							DPDMDocManagerEvents_SinkHelper dPDMDocManagerEvents_SinkHelper = (DPDMDocManagerEvents_SinkHelper)m_aEventSinkHelpers[num];
							if (dPDMDocManagerEvents_SinkHelper.m_BeforeDeletingDocumentDelegate != null && dPDMDocManagerEvents_SinkHelper.m_BeforeDeletingDocumentDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(num);
								m_ConnectionPoint.Unadvise(dPDMDocManagerEvents_SinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							num++;
						}
						while (num < count);
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Adds an AfterDeletingDocument handler; the helper's name-only callback returns the
		/// handler's int result to the source.
		/// </summary>
		public void add_AfterDeletingDocument(DPDMDocManagerEvents_AfterDeletingDocumentEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DPDMDocManagerEvents_SinkHelper dPDMDocManagerEvents_SinkHelper = new DPDMDocManagerEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(dPDMDocManagerEvents_SinkHelper, out pdwCookie);
				dPDMDocManagerEvents_SinkHelper.m_dwCookie = pdwCookie;
				dPDMDocManagerEvents_SinkHelper.m_AfterDeletingDocumentDelegate = handler;
				m_aEventSinkHelpers.Add(dPDMDocManagerEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes an AfterDeletingDocument handler using the same first-match and last-helper
		/// rules as the other remove methods.
		/// </summary>
		public void remove_AfterDeletingDocument(DPDMDocManagerEvents_AfterDeletingDocumentEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int num = 0;
					if (0 < count)
					{
						do
						{
							DPDMDocManagerEvents_SinkHelper dPDMDocManagerEvents_SinkHelper = (DPDMDocManagerEvents_SinkHelper)m_aEventSinkHelpers[num];
							if (dPDMDocManagerEvents_SinkHelper.m_AfterDeletingDocumentDelegate != null && dPDMDocManagerEvents_SinkHelper.m_AfterDeletingDocumentDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(num);
								m_ConnectionPoint.Unadvise(dPDMDocManagerEvents_SinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							num++;
						}
						while (num < count);
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Adds a BeforeCopyingDocument handler, called with old name, new name and type.
		/// </summary>
		public void add_BeforeCopyingDocument(DPDMDocManagerEvents_BeforeCopyingDocumentEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DPDMDocManagerEvents_SinkHelper dPDMDocManagerEvents_SinkHelper = new DPDMDocManagerEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(dPDMDocManagerEvents_SinkHelper, out pdwCookie);
				dPDMDocManagerEvents_SinkHelper.m_dwCookie = pdwCookie;
				dPDMDocManagerEvents_SinkHelper.m_BeforeCopyingDocumentDelegate = handler;
				m_aEventSinkHelpers.Add(dPDMDocManagerEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes a BeforeCopyingDocument handler; removing the only remaining helper of any kind
		/// also releases the connection point.
		/// </summary>
		public void remove_BeforeCopyingDocument(DPDMDocManagerEvents_BeforeCopyingDocumentEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int num = 0;
					if (0 < count)
					{
						do
						{
							DPDMDocManagerEvents_SinkHelper dPDMDocManagerEvents_SinkHelper = (DPDMDocManagerEvents_SinkHelper)m_aEventSinkHelpers[num];
							if (dPDMDocManagerEvents_SinkHelper.m_BeforeCopyingDocumentDelegate != null && dPDMDocManagerEvents_SinkHelper.m_BeforeCopyingDocumentDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(num);
								m_ConnectionPoint.Unadvise(dPDMDocManagerEvents_SinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							num++;
						}
						while (num < count);
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Adds an AfterCopyingDocument handler, the last of the nine event kinds sharing this
		/// helper list.
		/// </summary>
		public void add_AfterCopyingDocument(DPDMDocManagerEvents_AfterCopyingDocumentEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DPDMDocManagerEvents_SinkHelper dPDMDocManagerEvents_SinkHelper = new DPDMDocManagerEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(dPDMDocManagerEvents_SinkHelper, out pdwCookie);
				dPDMDocManagerEvents_SinkHelper.m_dwCookie = pdwCookie;
				dPDMDocManagerEvents_SinkHelper.m_AfterCopyingDocumentDelegate = handler;
				m_aEventSinkHelpers.Add(dPDMDocManagerEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes an AfterCopyingDocument handler, scanning from index 0 so the earliest added
		/// equal handler goes first.
		/// </summary>
		public void remove_AfterCopyingDocument(DPDMDocManagerEvents_AfterCopyingDocumentEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int num = 0;
					if (0 < count)
					{
						do
						{
							DPDMDocManagerEvents_SinkHelper dPDMDocManagerEvents_SinkHelper = (DPDMDocManagerEvents_SinkHelper)m_aEventSinkHelpers[num];
							if (dPDMDocManagerEvents_SinkHelper.m_AfterCopyingDocumentDelegate != null && dPDMDocManagerEvents_SinkHelper.m_AfterCopyingDocumentDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(num);
								m_ConnectionPoint.Unadvise(dPDMDocManagerEvents_SinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							num++;
						}
						while (num < count);
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Keeps only a weak reference to the source; the cast throws InvalidCastException if obj
		/// is not an IConnectionPointContainer, and no connection point is looked up until the
		/// first add.
		/// </summary>
		public DPDMDocManagerEvents_EventProvider(object obj)
		{
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)obj, false);
		}

		/// <summary>
		/// Runs Cleanup and then tells the GC not to finalize this instance.
		/// </summary>
		public void Dispose()
		{
			Cleanup();
			GC.SuppressFinalize(this);
		}
	}
}
