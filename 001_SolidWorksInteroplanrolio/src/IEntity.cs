/*
 * Declares the managed view of a COM entity object; the runtime forwards every call to the native
 * object, and no C# body runs. Its methods attach, read and remove string attributes keyed by an
 * int, find typed attributes, select or deselect the entity, return its owning component and
 * measure the distance to another entity. Several members come in pairs: one returns a late-bound
 * object and an I-prefixed twin returns a typed interface.
 */
namespace SolidWorks.Interop.lanrolio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With no InterfaceType attribute the runtime treats this interface as dual, so callers can
    /// bind through the vtable or through the DispId values. Vtable slots follow declaration order,
    /// so members must not be reordered or inserted.
    /// </summary>
    [Guid("83A33D65-27C5-11CE-BFD4-00400513BB57"), ComImport, TypeLibType((short) 0x1050)]
    public interface IEntity
    {
        /// <summary>
        /// Returns an int; CreateStringAttribute, FindStringAttribute and RemoveStringAttribute
        /// each take an int DefinitionTag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10001)]
        int CreateStringAttributeDefinition([In, MarshalAs(UnmanagedType.BStr)] string IdentifierString);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10002)]
        bool CreateStringAttribute([In] int DefinitionTag, [In, MarshalAs(UnmanagedType.BStr)] string StringValue);
        /// <summary>
        /// The returned BSTR is converted to a .NET string, and a null BSTR arrives as null, so
        /// check the result before using it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10003)] [return: MarshalAs(UnmanagedType.BStr)]
        string FindStringAttribute([In] int DefinitionTag);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10004)]
        bool RemoveStringAttribute([In] int DefinitionTag);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10005)] [return: MarshalAs(UnmanagedType.IDispatch)]
        object FindAttribute([In, MarshalAs(UnmanagedType.IDispatch)] object AttributeDef, [In] int WhichOne);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10006)] [return: MarshalAs(UnmanagedType.Interface)]
        Attribute IFindAttribute([In, MarshalAs(UnmanagedType.Interface)] AttributeDef AttributeDef, [In] int WhichOne);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10007)]
        bool Select([In] bool AppendFlag);
        /// <summary>
        /// On a reference typed as IEntity this hides object.GetType and returns the COM int
        /// result; cast to object to get the .NET Type instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10008)]
        int GetType();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10009)] [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetComponent();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000a)] [return: MarshalAs(UnmanagedType.Interface)]
        Component IGetComponent();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000b)]
        bool SelectByMark([In] bool AppendFlag, [In] int Mark);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000d)]
        void DeleteModelName();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000e)]
        bool DeSelect();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000f)] [return: MarshalAs(UnmanagedType.Interface)]
        Component2 IGetComponent2();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10010)]
        bool Select2([In] bool Append, [In] int Mark);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10011)]
        bool Select3([In] bool Append, [In] int Mark, [In, MarshalAs(UnmanagedType.Interface)] Callout Callout);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10013)] [return: MarshalAs(UnmanagedType.Interface)]
        Entity GetSafeEntity();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10014)]
        bool Select4([In] bool Append, [In, MarshalAs(UnmanagedType.Interface)] SelectData Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10015)] [return: MarshalAs(UnmanagedType.Interface)]
        DrawingComponent GetDrawingComponent([In, MarshalAs(UnmanagedType.Interface)] View View);
        /// <summary>
        /// Parameter and both positions travel as VARIANTs, so the out values come back as object
        /// and must be cast. IGetDistance below takes and returns plain doubles instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10016)]
        int GetDistance([In, MarshalAs(UnmanagedType.IDispatch)] object BaseEntity, [In] bool MinDistance, [In, MarshalAs(UnmanagedType.Struct)] object Parameter, [MarshalAs(UnmanagedType.Struct)] out object Position1, [MarshalAs(UnmanagedType.Struct)] out object Position2, out double Distance);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10017)]
        int IGetDistance([In, MarshalAs(UnmanagedType.Interface)] Entity BaseEntity, [In] bool MinDistance, [In] ref double Parameter, out double Position1, out double Position2, out double Distance);
    }
}
