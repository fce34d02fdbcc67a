/*
 * Declares a hidden dual COM interface whose members, bound by dispatch IDs, report a feature
 * folder's count and its features.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.lanrolio {
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("150E0065-4FCD-4111-8789-99F2EA6CC596")]
    public interface IFeatureFolder {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        int GetFeatureCount();

        /// <summary>
        /// UnmanagedType.Struct on an object return marshals a VARIANT, so callers receive an
        /// untyped object to cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetFeatures();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Feature IGetFeatures([In] int NumOfFeatures);
    }
}
