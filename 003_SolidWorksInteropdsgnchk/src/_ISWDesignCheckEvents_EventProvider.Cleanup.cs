using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace SolidWorks.Interop.dsgnchk
{
	internal sealed partial class _ISWDesignCheckEvents_EventProvider
	{
		/// <summary>
		/// Unadvises every sink still listed and releases the connection point, so the provider is
		/// back in its starting state.
		/// </summary>
		private void Cleanup()
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint != null)
				{
					foreach (_ISWDesignCheckEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
					{
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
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
		/// An exception leaving a finalizer would end the process.
		/// </summary>
		~_ISWDesignCheckEvents_EventProvider()
		{
			try
			{
				Cleanup();
			}
			catch (Exception)
			{
			}
		}
	}
}
