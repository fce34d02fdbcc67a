// Stand-in for the contracts of the VSTA runtime (not served anywhere). Written from the callers
// in 006_SolidWorks and 007_SolidWorks: only the members they call.
using System;
using System.AddIn.Contract;
using System.AddIn.Contract.Automation;

namespace Microsoft.VisualStudio.Tools.Applications.Contract
{
    /// <summary>The entry point of an add-in: the runtime starts and shuts it down through this.</summary>
    public interface IEntryPointContract : IContract
    {
        void Initialize();
        void InitializeDataBindings();
        void FinishInitialization();
        void OnShutdown();
        IRemoteObjectContract GetEntryPointObject();
    }

    /// <summary>Gives an add-in the host object of a type name and cookie.</summary>
    public interface IHostItemProviderContract : IContract
    {
        IRemoteObjectContract GetHostObject(string primaryType, string primaryCookie);
    }

    /// <summary>Gives the runtime's services of an adapter (e.g. its lifetime sponsors).</summary>
    public interface IObtainInfrastructureServiceContract : IContract
    {
        IServiceProviderContract GetInfrastructureService();
    }

    /// <summary>Revokes the lifetime sponsors that keep remote proxies alive.</summary>
    public interface ISponsorProviderContract : IContract
    {
        void RevokeSponsors();
    }

    /// <summary>A COM object passed across a contract: the caller takes its IUnknown.</summary>
    public interface IInteropObjectContract : IContract
    {
        IntPtr GetIUnknown();
    }
}
