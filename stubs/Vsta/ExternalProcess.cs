// Stand-in for the VSTA runtime's external process and debugging support (not served anywhere),
// written from the callers in 007_SolidWorks. No external process exists here: an AddInProcess
// runs its add-ins in this process, and the debug host registry lives in this process too.
using System;
using System.Collections.Generic;
using System.Security.Policy;
using Microsoft.VisualStudio.Tools.Applications.Contract;

namespace Microsoft.VisualStudio.Tools.Applications.ExternalProcess
{
    /// <summary>The host that the IDE's debugger tells when a debug session starts.</summary>
    public interface IExternalDebugHost
    {
        void OnDebugStarting(string addInPath, AddInProcess addInProcess);
    }

    /// <summary>Keeps the registered debug hosts by their address.</summary>
    public static class ExternalDebugging
    {
        private static readonly Dictionary<string, IExternalDebugHost> hosts = new Dictionary<string, IExternalDebugHost>();

        public static string RegisterExternalDebugHost(IExternalDebugHost host)
        {
            if (host == null) throw new ArgumentNullException("host");
            string address = "ipc://vsta-" + System.Diagnostics.Process.GetCurrentProcess().Id + "/" + Guid.NewGuid().ToString("N");
            lock (hosts) hosts.Add(address, host);
            return address;
        }

        /// <summary>The host registered at the address, or null.</summary>
        public static IExternalDebugHost GetExternalDebugHost(string address)
        {
            IExternalDebugHost host;
            lock (hosts) hosts.TryGetValue(address, out host);
            return host;
        }

        public static void UnregisterExternalDebugHost(string address)
        {
            lock (hosts) hosts.Remove(address ?? string.Empty);
        }
    }

    /// <summary>The process add-ins run in: this process.</summary>
    public class AddInProcess : IDisposable
    {
        private bool exited;

        public event EventHandler AddInProcessExited;

        public AddInController CreateAddInController()
        {
            if (exited) throw new ObjectDisposedException("AddInProcess");
            return new AddInController();
        }

        /// <summary>Ends the process: its add-ins are gone, and AddInProcessExited is raised.</summary>
        public void Dispose()
        {
            if (exited) return;
            exited = true;
            EventHandler handler = AddInProcessExited;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }

    /// <summary>Creates the context, collections and add-ins of an add-in process.</summary>
    public class AddInController
    {
        public Context CreateContext(string name, IHostItemProviderContract hostItemProvider, Evidence evidence)
        {
            return new Context(name, hostItemProvider);
        }

        public AddInCollection CreateAddInCollection()
        {
            return new AddInCollection();
        }

        public AddIn CreateAddIn(string addInPath, string fileName)
        {
            return new AddIn(addInPath, fileName);
        }
    }
}
