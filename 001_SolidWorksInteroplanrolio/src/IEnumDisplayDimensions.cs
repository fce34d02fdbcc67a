/*
 * Declares a COM enumerator over DisplayDimension references, reached through IUnknown vtable
 * calls. Next, Skip, Reset and Clone keep the standard slot order that the native interface lays
 * out.
 */
namespace SolidWorks.Interop.lanrolio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("83A33DAB-27C5-11CE-BFD4-00400513BB57"), ComImport, TypeLibType((short) 0x110), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumDisplayDimensions
    {
        /// <summary>
        /// Rgelt holds one DisplayDimension per call. Read PceltFetched to learn whether one
        /// arrived, because the end of the list is reported as success, not as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In] int Celt, [MarshalAs(UnmanagedType.Interface)] out DisplayDimension Rgelt, [In, Out] ref int PceltFetched);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] int Celt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out EnumDisplayDimensions Ppenum);
    }
}
