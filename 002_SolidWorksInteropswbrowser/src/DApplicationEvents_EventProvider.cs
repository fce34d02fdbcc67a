/*
 * Links .NET Destroy subscriptions to a COM connection point. Each add finds the connection point
 * on first use, advises a new sink helper and keeps it with its cookie. Each remove unadvises the
 * first helper whose delegate equals the handler. The connection point is released, and both
 * fields reset, when the list searched held one helper. A lock on this instance guards the shared
 * fields.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace SolidWorks.Interop.swbrowser
{
	internal sealed partial class DApplicationEvents_EventProvider : DApplicationEvents_Event, IDisposable
	{
		/// <summary>
		/// Held weakly, so the provider does not keep the COM container alive; Init reads its
		/// Target.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;

		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null until the first add and again after the last helper is removed; add uses null to
		/// decide to run Init.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			Guid riid = new Guid(new byte[16]
			{
				25, 167, 225, 244, 221, 19, 159, 78, 187, 115,
				101, 158, 222, 12, 208, 146
			});
			((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		public void add_Destroy(DApplicationEvents_DestroyEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DApplicationEvents_SinkHelper dApplicationEvents_SinkHelper = new DApplicationEvents_SinkHelper();
				int pdwCookie = 0;
				// Advise registers the helper with the source and returns the cookie that remove
				// later passes to Unadvise.
				m_ConnectionPoint.Advise(dApplicationEvents_SinkHelper, out pdwCookie);
				dApplicationEvents_SinkHelper.m_dwCookie = pdwCookie;
				dApplicationEvents_SinkHelper.m_DestroyDelegate = handler;
				m_aEventSinkHelpers.Add(dApplicationEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		public void remove_Destroy(DApplicationEvents_DestroyEventHandler handler)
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
							DApplicationEvents_SinkHelper dApplicationEvents_SinkHelper = (DApplicationEvents_SinkHelper)m_aEventSinkHelpers[num];
							if (dApplicationEvents_SinkHelper.m_DestroyDelegate != null && dApplicationEvents_SinkHelper.m_DestroyDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(num);
								m_ConnectionPoint.Unadvise(dApplicationEvents_SinkHelper.m_dwCookie);
								// Count was read before RemoveAt, so 1 here means the list is now
								// empty.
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

		public DApplicationEvents_EventProvider(object obj)
		{
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)obj, false);
		}

		public void Dispose()
		{
			Cleanup();
			GC.SuppressFinalize(this);
		}
	}
}
