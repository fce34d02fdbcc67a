/*
 * Declares the IUnknown-based COM enumerator over ModelDoc references. Its member order fixes the
 * vtable slots, so Next, Skip, Reset and Clone must stay in this sequence.
 */
namespace SolidWorks.Interop.lanrolio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("83A33DB3-27C5-11CE-BFD4-00400513BB57"), ComImport, TypeLibType((short) 0x110), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumDocuments
    {
        /// <summary>
        /// Initialise PceltFetched before calling and test it afterwards. A zero count means no
        /// ModelDoc was returned and the enumeration is finished.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In] int Celt, [MarshalAs(UnmanagedType.Interface)] out ModelDoc Rgelt, [In, Out] ref int PceltFetched);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] int Celt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out EnumDocuments Ppenum);
    }
}
