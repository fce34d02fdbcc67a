/*
 * COM interop declarations for a design-check server. Callers create the coclass
 * SWDesignCheckClass and call the dual ISWDesignCheck interface; each call goes through the
 * runtime to the COM object, matched by DispId. Events run the other way: the event provider finds
 * the server's connection point for the event interface through IConnectionPointContainer, and
 * sink helper objects are what get attached to it. Most integer results can be compared against
 * dsgnchkError_e, which gives the numeric error codes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.dsgnchk
{
	/// <summary>
	/// Hidden from type-library browsers, and with no class interface, so COM clients see only the
	/// event interface it implements. The constructor is internal, so only this assembly can create
	/// sinks.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _ISWDesignCheckEvents_SinkHelper : _ISWDesignCheckEvents
	{
		/// <summary>
		/// Public and set to zero by the only constructor, so a sink starts with no recorded value.
		/// </summary>
		public int m_dwCookie;

		internal _ISWDesignCheckEvents_SinkHelper()
		{
			m_dwCookie = 0;
		}
	}

	internal sealed partial class _ISWDesignCheckEvents_EventProvider : _ISWDesignCheckEvents_Event, IDisposable
	{
		/// <summary>
		/// A weak reference, so holding the provider does not keep the COM container alive; Target
		/// becomes null once the container has been collected.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;

		/// <summary>
		/// Null until Init runs, because Init is the only place the list is created.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Set only by Init, from FindConnectionPoint on the container.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Looks up the connection point for the event interface's IID on the container. It needs
		/// the container to still be reachable. It also creates a new, empty sink list, so calling
		/// it again discards any sinks already recorded.
		/// </summary>
		private void Init()
		{
			// FindConnectionPoint fills this through an out parameter.
			System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP = null;
			// Event interface IID as raw bytes; the byte order follows the Guid(byte[]) layout.
			Guid riid = new Guid(new byte[16]
			{
				127,
				77,
				207,
				86,
				101,
				47,
				124,
				66,
				170,
				5,
				99,
				209,
				106,
				129,
				191,
				72
			});
			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
			// Kept so later calls use the same connection point without looking it up again.
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)ppCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Stores only a weak reference and does no COM work; the connection point is resolved
		/// later by Init. The cast throws InvalidCastException if container does not implement
		/// IConnectionPointContainer.
		/// </summary>
		public _ISWDesignCheckEvents_EventProvider(object container)
		{
			m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, trackResurrection: false);
		}

		/// <summary>
		/// Calls Cleanup first, then suppresses finalization so the finalizer does not repeat that
		/// work.
		/// </summary>
		public void Dispose()
		{
			Cleanup();
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Dual interface: the InternalCall members are dispatched to the COM object, and each DispId
	/// must stay equal to the one on the matching coclass member.
	/// </summary>
	[Guid("BB8DADCC-BB01-4351-9633-3CA19827048B")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface ISWDesignCheck
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void StartValidator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		int ToolbarUpdate();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void StartCheckBuilder();

		/// <summary>
		/// Booleans are marshalled with the default bool marshalling for COM interop. Strings go as
		/// BSTRs, so null arrives as a null BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		int RunDesignCheck([In][MarshalAs(UnmanagedType.BStr)] string StandardFileName, [In][MarshalAs(UnmanagedType.BStr)] string ReportFolderName, [In] bool AddReportToDesignBinder, [In] bool OverWriteReport);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		int ToolbarUpdateCheckBuilder();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void ExtractChkFrmSelectedItem();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		int ToolbarUpdateLearnChk();

		/// <summary>
		/// Has the same parameters as RunDesignCheck plus one extra flag, which has no [In]
		/// attribute.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		int RunDesignCheck2([In][MarshalAs(UnmanagedType.BStr)] string StandardFileName, [In][MarshalAs(UnmanagedType.BStr)] string ReportFolderName, [In] bool AddReportToDesignBinder, [In] bool OverWriteReport, bool bCanViewReportOnSave);

		/// <summary>
		/// Returns nothing; the result comes back only through the ref status argument, so the
		/// caller must pass in a variable.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		void RunDesignCheck3([MarshalAs(UnmanagedType.BStr)] string StandardFileName, ref int status);

		/// <summary>
		/// The object argument is marshalled as an IDispatch pointer, so it must be a COM-visible
		/// object or null.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		int appCallbackFunction([In] int cmd, [In] int data, [In][MarshalAs(UnmanagedType.IDispatch)] object dsp);

		/// <summary>
		/// UnmanagedType.Struct marshals the object as a VARIANT, which lets an array or other
		/// value cross as one argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		int SetCustomCheckResult([In] bool vbIsCheckPassed, [In][MarshalAs(UnmanagedType.Struct)] object sfArrayFailedItems);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		int RunDesignCheck4([In][MarshalAs(UnmanagedType.BStr)] string StandardFileName, [In][MarshalAs(UnmanagedType.BStr)] string ReportFolderName, [In] bool AddReportToDesignBinder, [In] bool OverWriteReport, [In] bool AutoCorrect);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		void HelpErrCallback([In] int mainProduct, [In][MarshalAs(UnmanagedType.BStr)] string helpFile, [In] int helpTopic, [In][MarshalAs(UnmanagedType.BStr)] string topicFile);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		int ShowWebHelp([In] int mainProduct, [In][MarshalAs(UnmanagedType.BStr)] string helpFilePath, [In] int helpTopic, [In][MarshalAs(UnmanagedType.BStr)] string topicFile);

		/// <summary>
		/// lReportFormat is in/out, so the server may change the caller's value. ResultSummary is
		/// out-only and is set from the returned BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(15)]
		int RunDesignCheck5([In][MarshalAs(UnmanagedType.BStr)] string StandardFileName, [In][MarshalAs(UnmanagedType.BStr)] string ReportFolderName, [In] bool AddReportToDesignBinder, [In] bool OverWriteReport, [In] bool AutoCorrect, [In][Out] ref int lReportFormat, [MarshalAs(UnmanagedType.BStr)] out string ResultSummary);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(16)]
		int CreateChecksFromSWFile([In][MarshalAs(UnmanagedType.BStr)] string bstrSWFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(17)]
		void CheckAgainstExistingFile();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(18)]
		int ToolbarUpdateCheckAgainstExistingFile();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		void SaveSWFilePreviewBitmap([In][MarshalAs(UnmanagedType.BStr)] string bstrSWFilePath, [In][MarshalAs(UnmanagedType.BStr)] string bstrBMPSavePath);
	}

	/// <summary>
	/// A ComImport coclass: creating it makes the COM object through the registered CLSID, and the
	/// runtime supplies the extern bodies. The ComSourceInterfaces string is a null-separated list
	/// ended by a double null, naming the event interface the provider connects to.
	/// </summary>
	[Guid("DF1AD3B3-B3BB-4436-898B-86A1D99C282B")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("SolidWorks.Interop.dsgnchk._ISWDesignCheckEvents\0\0")]
	[ComImport]
	public class SWDesignCheckClass : ISWDesignCheck, SWDesignCheck, _ISWDesignCheckEvents_Event
	{
		/// <summary>
		/// Each extern member forwards to the COM object; its DispId must match the one declared on
		/// ISWDesignCheck.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void StartValidator();

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int ToolbarUpdate();

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void StartCheckBuilder();

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int RunDesignCheck([In][MarshalAs(UnmanagedType.BStr)] string StandardFileName, [In][MarshalAs(UnmanagedType.BStr)] string ReportFolderName, [In] bool AddReportToDesignBinder, [In] bool OverWriteReport);

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int ToolbarUpdateCheckBuilder();

		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void ExtractChkFrmSelectedItem();

		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int ToolbarUpdateLearnChk();

		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int RunDesignCheck2([In][MarshalAs(UnmanagedType.BStr)] string StandardFileName, [In][MarshalAs(UnmanagedType.BStr)] string ReportFolderName, [In] bool AddReportToDesignBinder, [In] bool OverWriteReport, bool bCanViewReportOnSave);

		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void RunDesignCheck3([MarshalAs(UnmanagedType.BStr)] string StandardFileName, ref int status);

		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int appCallbackFunction([In] int cmd, [In] int data, [In][MarshalAs(UnmanagedType.IDispatch)] object dsp);

		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int SetCustomCheckResult([In] bool vbIsCheckPassed, [In][MarshalAs(UnmanagedType.Struct)] object sfArrayFailedItems);

		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int RunDesignCheck4([In][MarshalAs(UnmanagedType.BStr)] string StandardFileName, [In][MarshalAs(UnmanagedType.BStr)] string ReportFolderName, [In] bool AddReportToDesignBinder, [In] bool OverWriteReport, [In] bool AutoCorrect);

		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void HelpErrCallback([In] int mainProduct, [In][MarshalAs(UnmanagedType.BStr)] string helpFile, [In] int helpTopic, [In][MarshalAs(UnmanagedType.BStr)] string topicFile);

		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int ShowWebHelp([In] int mainProduct, [In][MarshalAs(UnmanagedType.BStr)] string helpFilePath, [In] int helpTopic, [In][MarshalAs(UnmanagedType.BStr)] string topicFile);

		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int RunDesignCheck5([In][MarshalAs(UnmanagedType.BStr)] string StandardFileName, [In][MarshalAs(UnmanagedType.BStr)] string ReportFolderName, [In] bool AddReportToDesignBinder, [In] bool OverWriteReport, [In] bool AutoCorrect, [In][Out] ref int lReportFormat, [MarshalAs(UnmanagedType.BStr)] out string ResultSummary);

		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int CreateChecksFromSWFile([In][MarshalAs(UnmanagedType.BStr)] string bstrSWFileName);

		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void CheckAgainstExistingFile();

		[DispId(18)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int ToolbarUpdateCheckAgainstExistingFile();

		[DispId(19)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SaveSWFilePreviewBitmap([In][MarshalAs(UnmanagedType.BStr)] string bstrSWFilePath, [In][MarshalAs(UnmanagedType.BStr)] string bstrBMPSavePath);
	}

	/// <summary>
	/// Each value is given explicitly, so reordering or adding members leaves the existing numbers
	/// unchanged.
	/// </summary>
	[Guid("3001B844-6662-46AA-87A3-BCAB14F01A12")]
	public enum dsgnchkError_e
	{
		/// <summary>
		/// The only negative code; it stands apart from the specific non-negative codes.
		/// </summary>
		dsgnchkUnknownErr = -1,
		/// <summary>
		/// Zero means success; every specific failure is a positive value from 1 to 8.
		/// </summary>
		dsgnchkNOErr = 0,
		dsgnchkReportAlreadyExists = 1,
		dsgnchkCouldNotCreateReportDirectory = 2,
		dsgnchkNoActivedocument = 3,
		dsgnchkStandardFileDoesNotExist = 4,
		dsgnchkInvalidReportName = 5,
		dsgnchkAllStandardFilesInvalid = 6,
		dsgnchkDesignCheckerAlreadyRunning = 7,
		dsgnchkInvalidCallToAPI = 8
	}
}
