/*
 * Declares a COM enumerator over CoEdge references. Calls go through the IUnknown vtable, so Next,
 * Skip, Reset and Clone must keep this order to match the native slots.
 */
namespace SolidWorks.Interop.lanrolio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("83A33D61-27C5-11CE-BFD4-00400513BB57"), ComImport, TypeLibType((short) 0x110), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumCoEdges
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In] int Celt, [MarshalAs(UnmanagedType.Interface)] out CoEdge Rgelt, [In, Out] ref int PceltFetched);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] int Celt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        /// <summary>
        /// Clone hands back a second enumerator with its own position, so advancing one leaves the
        /// other where it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out EnumCoEdges Ppenum);
    }
}
