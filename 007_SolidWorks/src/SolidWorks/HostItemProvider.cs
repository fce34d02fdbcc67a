/*
 * Hands the host application to a VSTA add-in pipeline as a remote object. The host builds it with
 * the application object and a type infrastructure manager. The add-in side finds it through
 * QueryContract, then calls GetHostObject. That call wraps the application in a ComObjectAdapter
 * and looks up a sponsor provider through the adapter's infrastructure service. The finalizer
 * later revokes the sponsors of whichever provider was stored.
 */
using System;
using Microsoft.VisualStudio.Tools.Applications;
using Microsoft.VisualStudio.Tools.Applications.Contract;
using System.AddIn.Contract;
using Ns = System.AddIn.Contract.Automation; 

namespace SolidWorks
{
  [System.Runtime.InteropServices.ComVisible(false)]
  class HostItemProvider : ContractAdapterBase, IHostItemProviderContract
  {
    /// <summary>
    /// The only primary type GetHostObject accepts; the match is ordinal, so case must agree
    /// exactly.
    /// </summary>
    static string m_HostItemProviderClass = "sldOuterDispatchProxyLib.OuterDispProxy";
    ISponsorProviderContract m_SponsorProvider;
    object m_HostApplication;
    ComObjectAdapter m_ComAdapter;

    /// <summary>
    /// The application object is only stored here; the adapter that wraps it is built in
    /// GetHostObject.
    /// </summary>
    public HostItemProvider(object app, TypeInfrastructureManager tim) : base(tim)
    {
      m_HostApplication = app;
    }

    ~HostItemProvider()
    {
      // Null when GetHostObject was never called or a service lookup returned null, and then there
      // is nothing to revoke.
      if (m_SponsorProvider != null)
      {
        m_SponsorProvider.RevokeSponsors();
        m_SponsorProvider = null;
      }
      m_ComAdapter = null;//Ensure ComObjectAdapter is released and disposed if incase there is a VSTA Document Reference for this document.
    }

    #region ContractAdapterBase

    protected override int GetRemoteHashCode()
    {
      return this.GetHashCode();
    }

    protected override bool RemoteEquals(IContract contract)
    {
      return this.Equals(contract);
    }

    protected override string RemoteToString()
    {
      return this.ToString();
    }

    protected override IContract QueryContract(string contractId)
    {
      // Contracts are identified by assembly-qualified type name, so an exact ordinal match
      // returns this object itself; any other id falls to the base class.
      if (string.Compare(contractId, typeof(IHostItemProviderContract).AssemblyQualifiedName, StringComparison.Ordinal) == 0)
      {
        return this;
      }

      return base.QueryContract(contractId);
    }
    #endregion

    #region IHostItemProviderContract Members

    Ns.IRemoteObjectContract IHostItemProviderContract.GetHostObject(string primaryType, string primaryCookie)
    {
      if(string.Equals(primaryType, m_HostItemProviderClass, StringComparison.Ordinal))
      {
        // Each accepted call builds a fresh adapter and replaces the stored one, and replaces the
        // stored sponsor provider when a new one is found.
        m_ComAdapter = new ComObjectAdapter(m_HostApplication, TypeInfrastructureManager);
        IObtainInfrastructureServiceContract ioisc = (IObtainInfrastructureServiceContract)((IContract)m_ComAdapter).QueryContract(typeof(IObtainInfrastructureServiceContract).AssemblyQualifiedName);
        if (ioisc != null)
        {
          IServiceProviderContract ispc = ioisc.GetInfrastructureService();
          if (ispc != null)
          {
            // The service is looked up by name together with contract type; a null infrastructure
            // service leaves the stored provider unchanged.
            m_SponsorProvider = (ISponsorProviderContract)ispc.QueryService("SponsorProviderService", typeof(ISponsorProviderContract).AssemblyQualifiedName);
          }
        }
        return m_ComAdapter;
      }
      else
      {
        // Any other primary type, including null, is rejected here.
        throw new ArgumentOutOfRangeException();
      }
    }

    #endregion
  }  
}
