/*
 * Declares a COM-imported class with no managed method bodies. The runtime forwards each call to
 * the COM object registered under the GUID and wraps each returned interface pointer in a managed
 * object.
 */
namespace SolidWorks.Interop.lanrolio {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// ClassInterface value 0 generates no class interface, so callers reach these members through
    /// the implemented interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("9680E56C-4D4E-4509-9742-C829BEFCD39A")]
    [System.Runtime.InteropServices.TypeLibType(((short)(2)))]
    [System.Runtime.InteropServices.ClassInterface(((short)(0)))]
    public class CenterLineClass : ICenterLine, CenterLine {
        
        /// <summary>
        /// The dispatch identifiers 1 and 2 are what late-bound callers use, so renumbering them
        /// changes which member is invoked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CenterLine GetNext();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Annotation GetAnnotation();
    }
}
