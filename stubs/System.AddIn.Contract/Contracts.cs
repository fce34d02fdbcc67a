// Stand-in for the .NET Framework assembly System.AddIn.Contract, which Mono does not ship.
// Written from its callers here (006_SolidWorks, 007_SolidWorks and the VSTA runtime stand-in):
// only the contract members they use.
using System.Reflection;

namespace System.AddIn.Contract
{
    /// <summary>The base of every contract: identity, lookup of other contracts, lifetime tokens.</summary>
    public interface IContract
    {
        IContract QueryContract(string contractIdentifier);
        int GetRemoteHashCode();
        bool RemoteEquals(IContract contract);
        string RemoteToString();
        int AcquireLifetimeToken();
        void RevokeLifetimeToken(int token);
    }

    /// <summary>Serves a contract by service name and contract identifier.</summary>
    public interface IServiceProviderContract : IContract
    {
        IContract QueryService(string serviceIdentifier, string serviceContractIdentifier);
    }

    /// <summary>One argument or result passed across a contract: a string or a contract.</summary>
    [Serializable]
    public class RemoteArgument
    {
        private readonly object value;

        public RemoteArgument(string value)
        {
            this.value = value;
        }

        public RemoteArgument(IContract value)
        {
            this.value = value;
        }

        public string StringValue
        {
            get { return (string)value; }
        }

        public IContract ContractValue
        {
            get { return (IContract)value; }
        }
    }
}

namespace System.AddIn.Contract.Collections
{
    /// <summary>A list of arguments passed to a remote call or a constructor.</summary>
    public interface IRemoteArgumentArrayContract : IContract
    {
        RemoteArgument GetItem(int index);
    }
}

namespace System.AddIn.Contract.Automation
{
    using System.AddIn.Contract.Collections;

    /// <summary>An object reached through a contract.</summary>
    public interface IRemoteObjectContract : IContract
    {
    }

    /// <summary>A method of a remote object; Invoke packs the result as a RemoteArgument.</summary>
    public interface IRemoteMethodInfoContract : IContract
    {
        RemoteArgument Invoke(IRemoteObjectContract target, BindingFlags bindingFlags, IRemoteArgumentArrayContract parameters, int localeId);
    }
}
