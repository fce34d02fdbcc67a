/*
 * Wraps a creatable COM coclass with one native method that sets start and end conditions, values
 * and references together in a single call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.lanrolio
{
    [ComImport]
    [Guid("AB34855B-4BD6-437A-899C-9455F276BA0F")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class PartialEdgeFilletDataClass : IPartialEdgeFilletData, PartialEdgeFilletData
    {
        /// <summary>
        /// All seven inputs go in one call, with both references marshaled as IDispatch pointers;
        /// the int result comes back from native code unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern int SetPartialFilletParameters([In] bool AlongEdgeDirection, [In] int StartCondition, [In] double StartValue, [In][MarshalAs(UnmanagedType.IDispatch)] object StartReference, [In] int EndCondition, [In] double EndValue, [In][MarshalAs(UnmanagedType.IDispatch)] object EndReference);
    }
}
