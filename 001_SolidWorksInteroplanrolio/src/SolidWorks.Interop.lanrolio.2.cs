namespace SolidWorks.Interop.lanrolio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    ///   <para>Sets the .NET control handle that allows initialization of the property page;
    ///     call this method when the .NET property page is loaded..</para>
    /// </summary>
    [ComImport]
    [Guid("2B55C90A-BCDF-48FB-A3AF-03E120F8E4F3")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPropertyManagerPageDotNet
    {
        /// <summary>
        ///   <para>Sets the .NET control handle that
        /// allows initialization of the property page; call this method when the .NET
        /// property page is loaded.</para>
        /// </summary>
        /// <param name="DotNetControlhandle">Handle to the
        /// .NET control</param>
        /// <returns>
        /// True if succesful, False otherwise
        /// </returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        bool SetDotNetControlHandle([In] long DotNetControlhandle);
    }

    /// <summary>
    ///   <para>Sets the .NET control handle that allows initialization of the property
    ///     page; call this method when the .NET property page is loaded.</para>
    /// </summary>
    [ComImport]
    [Guid("DAF43229-A5AA-48AE-A461-CD10695010DF")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class PropertyManagerPageDotNetClass : IPropertyManagerPageDotNet, PropertyManagerPageDotNet
    {
        /// <summary>
        ///   <para>Sets the .NET control handle that allows initialization of the property page;
        ///     call this method when the .NET property page is loaded.</para>
        /// </summary>
        /// <param name="DotNetControlhandle">Handle to the .NET control</param>
        /// <returns>True if succesful, False otherwise</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool SetDotNetControlHandle([In] long DotNetControlhandle);

    }

    /// <summary>
    ///   Routing double-valued user preferences</summary>
    [Guid("3C9836DF-86DE-4742-B886-45BA6D0AD2A6")]
    public enum swUserPreferenceRoutingDouble_e
    {
        /// <summary>
        ///     <para>Slack percentage of self-routing routes</para>
        /// </summary>
        swSlackPercentage = 1,
        /// <summary>
        ///     <para>Text size and connection and route points</para>
        /// </summary>
        swTextSizeForConnectionAndRoutePoints = 2,
    }

    /// <summary>
    ///   Routing file location user preferences</summary>
    [Guid("F6CA35B3-61FC-4CA5-8D1F-54CE2F69886F")]
    public enum swUserPreferenceRoutingFileLocations_e
    {
        /// <summary>
        ///     <para>Routing library path</para>
        /// </summary>
        swRoutingLibraryPath = 1,
        /// <summary>
        ///     <para>Routing assembly template</para>
        /// </summary>
        swFileLocationsRoutingAssemblyTemplate = 2,
        /// <summary>
        ///     <para>Routing standard tubes</para>
        /// </summary>
        swFileLocationsRoutingStandardTubes = 3,
        /// <summary>
        ///     <para>Routing pipe tube covering library</para>
        /// </summary>
        swFileLocationsRoutingPipeTubeCoveringLibrary = 4,
        /// <summary>
        ///     <para>Routing cable library</para>
        /// </summary>
        swFileLocationsRoutingCableLibrary = 5,
        /// <summary>
        ///     <para>Routing component library</para>
        /// </summary>
        swFileLocationsRoutingComponentLibrary = 6,
        /// <summary>
        ///     <para>Routing standard cable</para>
        /// </summary>
        swFileLocationsRoutingStandardCable = 7,
        /// <summary>
        ///     <para>Routing covering library</para>
        /// </summary>
        swFileLocationsRoutingCoveringLibrary = 8,
    }

    /// <summary>
    ///   Routing integer-valued user preferences</summary>
    [Guid("4A80100F-732B-429B-BFEE-57ADD089746B")]
    public enum swUserPreferenceRoutingInteger_e
    {
        /// <summary>
        ///     <para>Component rotation increment (degrees)</para>
        /// </summary>
        swComponentRotationIncrementDegrees = 1,
        /// <summary>
        ///     <para>Enable minimum bend radius check for cables</para>
        /// </summary>
        swEnableMinimumBendRadiusCheckForCables = 2,
        /// <summary>
        ///     <para>Enable minimum bend radius check for wires</para>
        /// </summary>
        swEnableMinimumBendRadiusCheckForWires = 3,
    }

    /// <summary>
    ///   Routing toggle user preferences</summary>
    [Guid("D9CD4416-0EF7-4072-BA5D-2900E943BC22")]
    public enum swUserPreferenceRoutingToggle_e
    {
        /// <summary>
        ///     <para>Automatically create sketch fillets</para>
        /// </summary>
        swAutomaticallyCreateSketchFillets = 1,
        /// <summary>
        ///     <para>Save route assembly externally</para>
        /// </summary>
        swSaveRouteAssemblyExternally = 2,
        /// <summary>
        ///     <para>Save route parts externally</para>
        /// </summary>
        swSaveRoutePartsExternally = 3,
        /// <summary>
        ///     <para>Use automatic naming for route parts</para>
        /// </summary>
        swUseAutomaticNamingForRouteParts = 4,
        /// <summary>
        ///     <para>Create custom fittings</para>
        /// </summary>
        swCreateCustomFittings = 5,
        /// <summary>
        ///     <para>Create pipe on open line segments</para>
        /// </summary>
        swCreatePipesOnOpenLineSegments = 6,
        /// <summary>
        ///     <para>Automatically route on drop of flange connectors</para>
        /// </summary>
        swAutomaticallyRouteOnDropOfFlangeConnectors = 7,
        /// <summary>
        ///     <para>Automatically route on drop of clips</para>
        /// </summary>
        swAutomaticallyRouteOnDropOfClips = 8,
        /// <summary>
        ///     <para>Automatically add dimension to route stubs</para>
        /// </summary>
        swAutomaticallyAddDimensionToRouteStubs = 9,
        /// <summary>
        ///     <para>Enable route error checking</para>
        /// </summary>
        swEnableRouteErrorChecking = 10,
        /// <summary>
        ///     <para>Show an error balloon when routing errors occur</para>
        /// </summary>
        swDisplayErrorBalloons = 11,
        /// <summary>
        ///     <para>Include coverings in the BOM with the parent part instead of
        /// separately</para>
        /// </summary>
        swIncludeCoveringsInBOM = 12,
        /// <summary>
        ///     <para>Always use default document template</para>
        /// </summary>
        swAlwaysUseDefaultDocumentTemplate = 13,
        /// <summary>
        ///     <para>Use a triad to position and orient a routing component</para>
        /// </summary>
        swUseTriadToPosAndOrientComp = 14,
    }
}
