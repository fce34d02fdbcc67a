/*
 * Declares the COM interop surface for a toolbox configurator add-in. IToolboxConfiguratorAddin
 * defines Connect and Disconnect. The ToolboxConfiguratorAddin interface lets C# code create the
 * COM object with `new`. ToolboxConfiguratorAddinClass is that object's runtime-callable class,
 * whose extern members forward to COM.
 */
namespace SolidWorks.Interop.swbrowser {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dispatch ids 1 and 2 are how late-bound COM callers find Connect and Disconnect, so they
    /// must match the class's ids.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("09F32D09-547D-4D6A-9423-F1C4B8AD1928")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4176)))]
    public interface IToolboxConfiguratorAddin {
        
        /// <summary>
        /// pTbcApplication is marshalled as an IDispatch pointer, so the add-in receives it as a
        /// late-bound automation object. lCookie crosses as a plain int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        bool Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pTbcApplication, [System.Runtime.InteropServices.InAttribute()] int lCookie);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        bool Disconnect();
    }


    /// <summary>
    /// Because this interface shares the class's GUID and names it in CoClassAttribute, `new
    /// ToolboxConfiguratorAddin()` in C# instantiates ToolboxConfiguratorAddinClass through COM.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(ToolboxConfiguratorAddinClass))]
    [System.Runtime.InteropServices.GuidAttribute("2FD93EB6-4E78-48B0-92E5-C5B07D4B8810")]
    public interface ToolboxConfiguratorAddin : IToolboxConfiguratorAddin {
    }


    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM clients reach these
    /// members only through the implemented interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("2FD93EB6-4E78-48B0-92E5-C5B07D4B8810")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ToolboxConfiguratorAddinClass : IToolboxConfiguratorAddin, ToolboxConfiguratorAddin {
        
        /// <summary>
        /// The method is extern with no managed body, so each call is routed to the underlying COM
        /// object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern bool Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pTbcApplication, [System.Runtime.InteropServices.InAttribute()] int lCookie);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern bool Disconnect();
    }
}
