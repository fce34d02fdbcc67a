// Stand-in for the VSTA runtime's adapters and proxies (not served anywhere), written from the
// callers in 006_SolidWorks and 007_SolidWorks. Everything runs in this process, so an adapter
// holds the object itself and a proxy reaches it through the adapter.
using System;
using System.AddIn.Contract;
using System.AddIn.Contract.Automation;
using System.AddIn.Contract.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.VisualStudio.Tools.Applications
{
    /// <summary>A local proxy of a remote object: it hands out the contract it talks through.</summary>
    public interface IProxy
    {
        IContract Contract { get; }
    }

    /// <summary>
    /// The base of every adapter. It answers the contracts the adapter implements, and hands out
    /// lifetime tokens and takes them back.
    /// </summary>
    public abstract class ContractAdapterBase : IContract
    {
        private readonly HashSet<int> lifetimeTokens = new HashSet<int>();
        private int nextToken;

        protected ContractAdapterBase(TypeInfrastructureManager typeInfrastructureManager)
        {
            TypeInfrastructureManager = typeInfrastructureManager;
        }

        public TypeInfrastructureManager TypeInfrastructureManager { get; private set; }

        protected virtual IContract QueryContract(string contractIdentifier)
        {
            foreach (Type contract in GetType().GetInterfaces())
            {
                if (typeof(IContract).IsAssignableFrom(contract) && string.Equals(contract.AssemblyQualifiedName, contractIdentifier, StringComparison.Ordinal))
                {
                    return this;
                }
            }
            return null;
        }

        protected virtual int GetRemoteHashCode()
        {
            return GetHashCode();
        }

        protected virtual bool RemoteEquals(IContract contract)
        {
            return Equals(contract);
        }

        protected virtual string RemoteToString()
        {
            return ToString();
        }

        IContract IContract.QueryContract(string contractIdentifier)
        {
            return QueryContract(contractIdentifier);
        }

        int IContract.GetRemoteHashCode()
        {
            return GetRemoteHashCode();
        }

        bool IContract.RemoteEquals(IContract contract)
        {
            return RemoteEquals(contract);
        }

        string IContract.RemoteToString()
        {
            return RemoteToString();
        }

        int IContract.AcquireLifetimeToken()
        {
            lock (lifetimeTokens)
            {
                lifetimeTokens.Add(++nextToken);
                return nextToken;
            }
        }

        void IContract.RevokeLifetimeToken(int token)
        {
            lock (lifetimeTokens)
            {
                if (!lifetimeTokens.Remove(token)) throw new InvalidOperationException("Unknown lifetime token " + token);
            }
        }
    }

    /// <summary>Holds a lifetime token of a contract until disposed.</summary>
    public sealed class ContractLock<T> : IDisposable where T : IContract
    {
        private T contract;
        private readonly int token;

        public ContractLock(T contract)
        {
            this.contract = contract;
            token = contract.AcquireLifetimeToken();
        }

        public void Dispose()
        {
            if (contract != null)
            {
                contract.RevokeLifetimeToken(token);
                contract = default(T);
            }
        }
    }

    /// <summary>Adapts an object, seen as the given type, to a remote object contract.</summary>
    public class RemoteObjectAdapter : ContractAdapterBase, IRemoteObjectContract
    {
        public RemoteObjectAdapter(Type type, object target, TypeInfrastructureManager typeInfrastructureManager)
            : base(typeInfrastructureManager)
        {
            Type = type;
            Target = target;
        }

        internal Type Type { get; private set; }

        internal object Target { get; private set; }
    }

    /// <summary>
    /// Adapts a host (COM) object to a remote object contract. In process no lifetime sponsors
    /// exist, so it does not answer IObtainInfrastructureServiceContract. A COM object that this
    /// process made stands for the managed object behind it.
    /// </summary>
    public class ComObjectAdapter : RemoteObjectAdapter
    {
        public ComObjectAdapter(object comObject, TypeInfrastructureManager typeInfrastructureManager)
            : base(Managed(comObject).GetType(), Managed(comObject), typeInfrastructureManager)
        {
        }

        private static object Managed(object comObject)
        {
            if (!Marshal.IsComObject(comObject))
            {
                return comObject;
            }
            IntPtr unknown = Marshal.GetIUnknownForObject(comObject);
            try
            {
                return Marshal.GetObjectForIUnknown(unknown);
            }
            finally
            {
                Marshal.Release(unknown);
            }
        }
    }

    /// <summary>Adapts a COM object so the receiver can take its IUnknown.</summary>
    public class RemoteComObjectAdapter : RemoteObjectAdapter, Contract.IInteropObjectContract
    {
        public RemoteComObjectAdapter(object comObject, TypeInfrastructureManager typeInfrastructureManager)
            : base(comObject.GetType(), comObject, typeInfrastructureManager)
        {
        }

        /// <summary>The caller releases the reference it gets.</summary>
        public IntPtr GetIUnknown()
        {
            return Marshal.GetIUnknownForObject(Target);
        }
    }

    /// <summary>Adapts an array of arguments to a contract.</summary>
    public class RemoteArgumentArrayContractAdapter : ContractAdapterBase, IRemoteArgumentArrayContract
    {
        private readonly RemoteArgument[] arguments;

        public RemoteArgumentArrayContractAdapter(RemoteArgument[] arguments, TypeInfrastructureManager typeInfrastructureManager)
            : base(typeInfrastructureManager)
        {
            this.arguments = arguments;
        }

        public RemoteArgument GetItem(int index)
        {
            return arguments[index];
        }
    }

    /// <summary>
    /// The local proxy of an object behind a remote object contract.
    /// </summary>
    public class RemoteObject : IProxy
    {
        private readonly IContract contract;
        private readonly TypeInfrastructureManager typeInfrastructureManager;

        public RemoteObject(IContract contract, TypeInfrastructureManager typeInfrastructureManager)
        {
            this.contract = contract;
            this.typeInfrastructureManager = typeInfrastructureManager;
        }

        IContract IProxy.Contract
        {
            get { return contract; }
        }

        /// <summary>
        /// The type of the object behind the contract, as a remote type: its methods call that
        /// object when invoked on a proxy of it.
        /// </summary>
        public new Type GetType()
        {
            RemoteObjectAdapter adapter = (RemoteObjectAdapter)contract;
            return new RemoteType(adapter.Type, adapter);
        }
    }
}
