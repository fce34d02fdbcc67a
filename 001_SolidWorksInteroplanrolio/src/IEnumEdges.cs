/*
 * Declares a COM enumerator over Edge references, called through the IUnknown vtable; reordering
 * the four methods would send calls to the wrong native slots.
 */
namespace SolidWorks.Interop.lanrolio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("83A33D5F-27C5-11CE-BFD4-00400513BB57"), ComImport, TypeLibType((short) 0x110)]
    public interface IEnumEdges
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In] int Celt, [MarshalAs(UnmanagedType.Interface)] out Edge Rgelt, [In, Out] ref int PceltFetched);
        /// <summary>
        /// Skip advances by Celt Edge entries without returning them. Passing the end reports
        /// success rather than throwing, so a later Next then yields a zero count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] int Celt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out EnumEdges Ppenum);
    }
}
