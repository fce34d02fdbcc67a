/*
 * Declares a COM enumerator yielding ModelDoc2 references through an IUnknown vtable whose slot
 * order follows the four declarations below, so they must stay in this sequence.
 */
namespace SolidWorks.Interop.lanrolio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 0x110), Guid("76D82D71-339A-4D1C-91A1-F6AC0CF9B625"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumDocuments2
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In] int Celt, [MarshalAs(UnmanagedType.Interface)] out ModelDoc2 Rgelt, [In, Out] ref int PceltFetched);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] int Celt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        /// <summary>
        /// Clone returns a separate EnumDocuments2 that starts at this enumerator's current
        /// position and then moves independently of it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out EnumDocuments2 Ppenum);
    }
}
