/*
 * Declares the IUnknown-based COM enumerator for Component references, with the usual Next, Skip,
 * Reset, Clone members whose declaration order fixes the vtable slots the runtime calls.
 */
namespace SolidWorks.Interop.lanrolio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("51EFB944-D449-11D3-AEBE-00C04F683CBA"), ComImport, TypeLibType((short) 0x110), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumComponents
    {
        /// <summary>
        /// PceltFetched is passed both ways and must be initialised. After the call it tells how
        /// many Component references reached Rgelt, and zero marks the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In] int Celt, [MarshalAs(UnmanagedType.Interface)] out Component Rgelt, [In, Out] ref int PceltFetched);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] int Celt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out EnumComponents Ppenum);
    }
}
