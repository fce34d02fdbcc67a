// Stand-in for the VSTA runtime's add-in hosting (not served anywhere), written from the callers
// in 006_SolidWorks and 007_SolidWorks: a context holds collections of add-ins and the host item
// provider they get; an add-in's entry point runs in this process.
using System;
using System.Collections;
using System.Collections.Generic;
using System.AddIn.Contract;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.VisualStudio.Tools.Applications.Contract;

namespace Microsoft.VisualStudio.Tools.Applications
{
    public class AddInExceptionEventArgs : EventArgs
    {
        public AddInExceptionEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
    }

    public class AddInLoadedException : Exception
    {
        public AddInLoadedException(string message) : base(message) { }
    }

    public class AddInUnloadedException : Exception
    {
        public AddInUnloadedException(string message) : base(message) { }
    }

    public class UnknownContextException : Exception
    {
        public UnknownContextException(string message) : base(message) { }
    }

    /// <summary>A named context: the add-in collections that share one host item provider.</summary>
    public class Context : IEnumerable<AddInCollection>
    {
        private readonly List<AddInCollection> collections = new List<AddInCollection>();

        public Context(string name, IHostItemProviderContract hostItemProvider)
        {
            Name = name;
            HostItemProvider = hostItemProvider;
        }

        public string Name { get; private set; }

        internal IHostItemProviderContract HostItemProvider { get; private set; }

        public event EventHandler<AddInExceptionEventArgs> AddInException;

        public event EventHandler<AddInExceptionEventArgs> UnhandledAddInException;

        public void Add(AddInCollection collection)
        {
            collection.Context = this;
            collections.Add(collection);
        }

        public void Clear()
        {
            foreach (AddInCollection collection in collections) collection.Context = null;
            collections.Clear();
        }

        /// <summary>Reports an add-in's exception to the handlers; handled tells which event.</summary>
        internal void Report(Exception exception, bool handled)
        {
            EventHandler<AddInExceptionEventArgs> handler = handled ? AddInException : UnhandledAddInException;
            if (handler != null) handler(this, new AddInExceptionEventArgs(exception));
        }

        public IEnumerator<AddInCollection> GetEnumerator()
        {
            return collections.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class AddInCollection : IEnumerable<AddIn>
    {
        private readonly List<AddIn> addIns = new List<AddIn>();

        internal Context Context { get; set; }

        public void Add(AddIn addIn)
        {
            addIn.Collection = this;
            addIns.Add(addIn);
        }

        public IEnumerator<AddIn> GetEnumerator()
        {
            return addIns.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>An add-in assembly (a compiled macro) and the folder its references are found in.</summary>
    public class AddIn
    {
        public AddIn(string addInPath, string fileName)
        {
            if (!File.Exists(fileName)) throw new FileNotFoundException("Add-in not found", fileName);
            AddInPath = addInPath;
            FileName = fileName;
        }

        public string AddInPath { get; private set; }

        public string FileName { get; private set; }

        public bool IsLoaded { get; private set; }

        internal AddInCollection Collection { get; set; }

        private IEntryPointContract entryPoint;

        /// <summary>
        /// Checks that the add-in is not loaded yet and is in a collection of a context, then loads
        /// its assembly into this process, constructs its entry point (the class implementing
        /// IEntryPointContract) with a service provider of the context's host item provider, and
        /// starts it. An exception of that work is reported to AddInException and thrown on.
        /// </summary>
        public void Load(string addInPath)
        {
            if (IsLoaded) throw new AddInLoadedException(FileName + " is already loaded");
            if (Collection == null || Collection.Context == null) throw new UnknownContextException(FileName + " is in no context");
            Context context = Collection.Context;
            try
            {
                Type entryType = Assembly.LoadFrom(FileName).GetTypes().FirstOrDefault(t => t.IsClass && !t.IsAbstract && typeof(IEntryPointContract).IsAssignableFrom(t));
                if (entryType == null) throw new EntryPointNotFoundException("No entry point in " + FileName);
                TypeInfrastructureManager tim = new TypeInfrastructureManager();
                RemoteArgument services = new RemoteArgument(new HostServiceProvider(context.HostItemProvider, tim));
                entryPoint = (IEntryPointContract)Activator.CreateInstance(entryType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                    new object[] { new RemoteArgumentArrayContractAdapter(new[] { services }, tim) }, null);
                entryPoint.Initialize();
                entryPoint.InitializeDataBindings();
                entryPoint.FinishInitialization();
                IsLoaded = true;
            }
            catch (Exception e)
            {
                context.Report(e, true);
                throw;
            }
        }

        /// <summary>Shuts the entry point down; in process there is nothing to wait for.</summary>
        public void Unload(TimeSpan timeout)
        {
            if (!IsLoaded) throw new AddInUnloadedException(FileName + " is not loaded");
            IsLoaded = false;
            entryPoint.OnShutdown();
            entryPoint = null;
        }
    }

    /// <summary>Serves an add-in its context's host item provider.</summary>
    internal sealed class HostServiceProvider : ContractAdapterBase, IServiceProviderContract
    {
        private readonly IHostItemProviderContract hostItemProvider;

        internal HostServiceProvider(IHostItemProviderContract hostItemProvider, TypeInfrastructureManager typeInfrastructureManager)
            : base(typeInfrastructureManager)
        {
            this.hostItemProvider = hostItemProvider;
        }

        public IContract QueryService(string serviceIdentifier, string serviceContractIdentifier)
        {
            return hostItemProvider.QueryContract(serviceContractIdentifier);
        }
    }
}
