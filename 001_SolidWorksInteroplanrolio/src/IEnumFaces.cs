/*
 * Declares the IUnknown-based COM enumerator that walks Face references using the standard Next,
 * Skip, Reset, Clone slot layout, so the member order must not change.
 */
namespace SolidWorks.Interop.lanrolio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport, TypeLibType((short) 0x110), Guid("83A33D5B-27C5-11CE-BFD4-00400513BB57")]
    public interface IEnumFaces
    {
        /// <summary>
        /// Rgelt receives one Face. Keep calling while PceltFetched returns nonzero, since reaching
        /// the end does not throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In] int Celt, [MarshalAs(UnmanagedType.Interface)] out Face Rgelt, [In, Out] ref int PceltFetched);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] int Celt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out EnumFaces Ppenum);
    }
}
