/*
 * Declares a COM enumerator over Face2 references, bound through IUnknown so that the declaration
 * order of its four methods matches the native vtable slots.
 */
namespace SolidWorks.Interop.lanrolio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 0x110), Guid("61ECFF18-AC2C-405E-B9B8-30D85FDB5087"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumFaces2
    {
        /// <summary>
        /// PceltFetched is passed in and out and must be set before the call. A zero result means
        /// Rgelt received no Face2 and iteration is done.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In] int Celt, [MarshalAs(UnmanagedType.Interface)] out Face2 Rgelt, [In, Out] ref int PceltFetched);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] int Celt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out EnumFaces2 Ppenum);
    }
}
