/*
 * Declares the IUnknown-based COM enumerator over Loop references; Next, Skip, Reset and Clone
 * keep the vtable order that the runtime uses for each call.
 */
namespace SolidWorks.Interop.lanrolio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("83A33D5D-27C5-11CE-BFD4-00400513BB57"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType((short) 0x110)]
    public interface IEnumLoops
    {
        /// <summary>
        /// Only one Loop comes back in Rgelt. The end of the sequence is a success code, not an
        /// exception, so test PceltFetched for zero to stop.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In] int Celt, [MarshalAs(UnmanagedType.Interface)] out Loop Rgelt, [In, Out] ref int PceltFetched);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] int Celt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out EnumLoops Ppenum);
    }
}
