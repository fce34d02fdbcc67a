/*
 * Declares a COM enumerator over Component2 references, bound through IUnknown rather than
 * IDispatch, so this member order has to match the native vtable.
 */
namespace SolidWorks.Interop.lanrolio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport, TypeLibType((short) 0x110), Guid("F6804D12-B73A-49AF-81C6-05BABB58B812")]
    public interface IEnumComponents2
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In] int Celt, [MarshalAs(UnmanagedType.Interface)] out Component2 Rgelt, [In, Out] ref int PceltFetched);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] int Celt);
        /// <summary>
        /// Reset moves the position back to the start so that Next yields the first Component2
        /// again; Skip advances the position by Celt without returning anything.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out EnumComponents2 Ppenum);
    }
}
