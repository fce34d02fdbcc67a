/*
 * Declares the IUnknown-based COM enumerator that hands out Curve references, using the standard
 * enumerator slot order, so the member order must match the native vtable.
 */
namespace SolidWorks.Interop.lanrolio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport, TypeLibType((short) 0x110), Guid("5B57E3BC-7139-11D3-AEA2-00C04F683CBA")]
    public interface IEnumCurves
    {
        /// <summary>
        /// Each call fills the single Rgelt. A finished sequence raises no exception, so loop until
        /// PceltFetched comes back as zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In] int Celt, [MarshalAs(UnmanagedType.Interface)] out Curve Rgelt, [In, Out] ref int PceltFetched);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] int Celt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out EnumCurves Ppenum);
    }
}
