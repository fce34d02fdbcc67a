/*
 * Declares the IUnknown-based COM enumerator that yields Body2 references. Its four methods keep
 * the standard enumerator vtable order, which the runtime uses to find each slot.
 */
namespace SolidWorks.Interop.lanrolio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("97A9BEFA-6814-4FA6-ACB4-8CC84F76FB99"), ComImport, TypeLibType((short) 0x110), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumBodies2
    {
        /// <summary>
        /// An end-of-list result is not an error and throws nothing; only a PceltFetched of zero
        /// shows that Rgelt holds no new Body2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In] int Celt, [MarshalAs(UnmanagedType.Interface)] out Body2 Rgelt, [In, Out] ref int PceltFetched);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] int Celt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out EnumBodies2 Ppenum);
    }
}
