/*
 * Registers the outer dispatch proxy types with a TypeInfrastructureManager, pairing canonical
 * name strings with types in both lookup directions. GetMap builds a fresh manager and fills it
 * through AddTypesToMap, while a caller that already owns a manager can pass it to AddTypesToMap
 * directly.
 */
#pragma warning disable 1591
namespace Microsoft.VisualStudio.Tools.Applications.ProxyServices.Helper
{
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public sealed class CsldOuterDispatchProxyLibInitializer
    {
        /// <summary>
        /// Adds the entries to the given manager in place and returns that same instance, so calls
        /// can be chained.
        /// </summary>
        public static TypeInfrastructureManager AddTypesToMap(TypeInfrastructureManager typeInfrastructureManager)
        {
            typeInfrastructureManager.CanonicalNameToTypeMap.Add(@"sldOuterDispatchProxyLib, sldOuterDispatchProxyLib.OuterDispProxy", typeof(global::SolidWorks.OuterDispProxy));
            typeInfrastructureManager.TypeToCanonicalNameMap.Add(typeof(global::SolidWorks.OuterDispProxy), @"sldOuterDispatchProxyLib, sldOuterDispatchProxyLib.OuterDispProxy");
            typeInfrastructureManager.CanonicalNameToTypeMap.Add(@"sldOuterDispatchProxyLib, sldOuterDispatchProxyLib.IOuterDispProxy", typeof(global::SolidWorks.IOuterDispProxyClass));
            typeInfrastructureManager.TypeToCanonicalNameMap.Add(typeof(global::SolidWorks.IOuterDispProxy), @"sldOuterDispatchProxyLib, sldOuterDispatchProxyLib.IOuterDispProxy");
            return typeInfrastructureManager;
        }

        internal static TypeInfrastructureManager GetMap()
        {
            var map = new TypeInfrastructureManager();
            AddTypesToMap(map);
            return map;
        }
    }
}
#pragma warning restore 1591
