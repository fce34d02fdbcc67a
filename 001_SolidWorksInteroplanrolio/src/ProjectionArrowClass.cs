/*
 * Binds a creatable COM coclass whose members run natively. Most reads come in pairs: a late-bound
 * form returning IDispatch or a VARIANT, and an I-prefixed form returning a typed interface such
 * as View or TextFormat. The label is a BSTR string with a getter and a setter that returns a
 * bool.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.lanrolio
{
    [ComImport]
    [Guid("A2227E66-A3A7-11D4-AEFF-00C04F603FAF")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ProjectionArrowClass : IProjectionArrow, ProjectionArrow
    {
        /// <summary>
        /// Returns the view as an IDispatch object; IGetView returns the same call typed as View.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetView();
        /// <summary>
        /// Marshaled as a View interface pointer, so no cast is needed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern View IGetView();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetProjectedView();
        /// <summary>
        /// Typed form of GetProjectedView, returned as a View interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern View IGetProjectedView();
        /// <summary>
        /// The label crosses as a BSTR and arrives as a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetLabel();
        /// <summary>
        /// Label is marshaled to a BSTR before the call, and the bool comes straight from native
        /// code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern bool SetLabel([In][MarshalAs(UnmanagedType.BStr)] string Label);
        /// <summary>
        /// Returns a bool from native code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern bool GetUseDocTextFormat();
        /// <summary>
        /// Late-bound form of IGetTextFormat, returned as IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetTextFormat();
        /// <summary>
        /// Typed form of GetTextFormat, returned as a TextFormat interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TextFormat IGetTextFormat();
        /// <summary>
        /// The coordinates come back in one VARIANT that callers must unpack.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetCoordinates();
        /// <summary>
        /// Returns one double by value, unlike GetCoordinates, which returns the whole VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern double IGetCoordinates();
    }
}
