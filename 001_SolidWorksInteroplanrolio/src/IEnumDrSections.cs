/*
 * Declares the IUnknown-based COM enumerator over DrSection references, with Next, Skip, Reset and
 * Clone kept in the standard order that the vtable binding relies on.
 */
namespace SolidWorks.Interop.lanrolio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("585A6A15-E95B-11D3-AEBC-00C04F603FAF"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType((short) 0x110)]
    public interface IEnumDrSections
    {
        /// <summary>
        /// Ending the sequence returns a success code, so no COMException is thrown. A PceltFetched
        /// of zero is the signal that Rgelt holds no new DrSection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In] int Celt, [MarshalAs(UnmanagedType.Interface)] out DrSection Rgelt, [In, Out] ref int PceltFetched);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] int Celt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out EnumDrSections Ppenum);
    }
}
