/*
 * Receives Destroy calls from the COM source and forwards them to the stored delegate, returning 0
 * when none is set; the provider fills the cookie and delegate after Advise.
 */
namespace SolidWorks.Interop.swbrowser
{
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public sealed class DApplicationEvents_SinkHelper : DApplicationEvents
	{
		public int m_dwCookie;

		public DApplicationEvents_DestroyEventHandler m_DestroyDelegate;

		public int Destroy()
		{
			if (m_DestroyDelegate != null)
			{
				return m_DestroyDelegate();
			}
			return 0;
		}

		internal DApplicationEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_DestroyDelegate = null;
		}
	}
}
