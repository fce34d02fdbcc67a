// Stand-in for the VSTA runtime's type infrastructure (not served anywhere), written from the
// callers in 006_SolidWorks and 007_SolidWorks: the two maps between canonical type names and
// types, the event that packs a host object into a contract, and the cache of proxies.
using System;
using System.AddIn.Contract;
using System.Collections.Generic;

namespace Microsoft.VisualStudio.Tools.Applications
{
    /// <summary>Packs an object into a contract; raised when the runtime has no adapter for it.</summary>
    public delegate IContract AdapterResolveHandler(object sender, AdapterResolveEventArgs e);

    public class AdapterResolveEventArgs : EventArgs
    {
        public AdapterResolveEventArgs(object objectToPack, TypeInfrastructureManager typeInfrastructureManager)
        {
            ObjectToPack = objectToPack;
            TypeInfrastructureManager = typeInfrastructureManager;
        }

        public object ObjectToPack { get; private set; }

        public TypeInfrastructureManager TypeInfrastructureManager { get; private set; }
    }

    public class TypeInfrastructureManager
    {
        private readonly Dictionary<string, Type> canonicalNameToType = new Dictionary<string, Type>();

        // Keys are managed types or the COM type infos of a type library.
        private readonly Dictionary<object, string> typeToCanonicalName = new Dictionary<object, string>();

        private readonly Dictionary<IContract, object> proxies = new Dictionary<IContract, object>();

        public event AdapterResolveHandler AdapterResolve;

        public Dictionary<string, Type> CanonicalNameToTypeMap
        {
            get { return canonicalNameToType; }
        }

        public Dictionary<object, string> TypeToCanonicalNameMap
        {
            get { return typeToCanonicalName; }
        }

        /// <summary>
        /// Keeps proxy as the local proxy of contract, of type proxyType. An existing entry for
        /// the contract is replaced only when replace is true.
        /// </summary>
        public void CacheProxy(object proxy, IContract contract, Type proxyType, bool replace)
        {
            if (proxy == null) throw new ArgumentNullException("proxy");
            if (contract == null) throw new ArgumentNullException("contract");
            if (!proxyType.IsInstanceOfType(proxy)) throw new ArgumentException("proxy is not a " + proxyType.FullName);
            if (replace || !proxies.ContainsKey(contract))
            {
                proxies[contract] = proxy;
            }
        }

        /// <summary>
        /// Packs a result to cross a contract: a string or a contract as it is, any other object
        /// as the contract the AdapterResolve handler makes of it, or else as an adapter of it.
        /// </summary>
        internal RemoteArgument Pack(object value)
        {
            if (value == null || value is string)
            {
                return new RemoteArgument((string)value);
            }
            IContract contract = value as IContract;
            AdapterResolveHandler handler = AdapterResolve;
            if (contract == null && handler != null)
            {
                contract = handler(this, new AdapterResolveEventArgs(value, this));
            }
            return new RemoteArgument(contract ?? new RemoteObjectAdapter(value.GetType(), value, this));
        }
    }
}
