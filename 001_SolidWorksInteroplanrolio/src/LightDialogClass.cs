/*
 * Declares a creatable COM class with two members forwarded to the COM object. AddSubDialog takes
 * an integer page and returns a bool, and GetLightId returns an integer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.lanrolio
{
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("83A33DF2-27C5-11CE-BFD4-00400513BB57")]
	public class LightDialogClass : ILightDialog, LightDialog
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool AddSubDialog([In] int Page);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetLightId();
	}
}
