/*
 * Creatable COM coclass wrapper whose extern members forward the three IPDMDocManager setters to
 * the underlying COM object by matching DispId. ComSourceInterfaces names DPDMDocManagerEvents as
 * its outgoing event interface, and the class also implements DPDMDocManagerEvents_Event.
 */
using  System;
using  System.Runtime.InteropServices;
using  System.Runtime.CompilerServices;

namespace  SolidWorks.Interop.swbrowser
{
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("SolidWorks.Interop.swbrowser.DPDMDocManagerEvents\0\0"), Guid("463BE734-9E5D-4D80-A920-1D861DC58DF5")]
    public partial class PDMDocManagerClass : IPDMDocManager, PDMDocManager, DPDMDocManagerEvents_Event
    {
        /// <summary>
        /// These members have no body, so the runtime routes each call to the COM object.
        /// </summary>
        [DispId(1)]
        public virtual extern bool SetDocumentStatus([In] int status);

        [DispId(2)]
        public virtual extern bool SetManagedDocument([In, MarshalAs(UnmanagedType.BStr)] string fileName);

        [DispId(3)]
        public virtual extern bool SetCancelOperation([In] int cancelOp);
    }
}
