/*
 * Declares a COM enumerator over Body references, called through its IUnknown-based vtable in the
 * standard Next, Skip, Reset, Clone slot order, so the declaration order must stay as written.
 */
namespace SolidWorks.Interop.lanrolio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("83A33D96-27C5-11CE-BFD4-00400513BB57"), ComImport, TypeLibType((short) 0x110), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumBodies
    {
        /// <summary>
        /// Rgelt receives one reference. Set PceltFetched before the call and read it afterwards,
        /// because reaching the end returns a success code that raises no exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In] int Celt, [MarshalAs(UnmanagedType.Interface)] out Body Rgelt, [In, Out] ref int PceltFetched);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] int Celt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out EnumBodies Ppenum);
    }
}
