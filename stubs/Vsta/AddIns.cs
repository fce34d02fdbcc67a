// Stand-in for the VSTA runtime's add-in hosting (not served anywhere), written from the callers
// in 007_SolidWorks: a context holds collections of add-ins and the host item provider they get.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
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

        /// <summary>
        /// Checks that the add-in is not loaded yet and is in a collection of a context. Loading
        /// the entry point in process is the work of the running-macros issue.
        /// </summary>
        public void Load(string addInPath)
        {
            if (IsLoaded) throw new AddInLoadedException(FileName + " is already loaded");
            if (Collection == null || Collection.Context == null) throw new UnknownContextException(FileName + " is in no context");
            throw new NotImplementedException("Loading an add-in's entry point");
        }

        public void Unload(TimeSpan timeout)
        {
            if (!IsLoaded) throw new AddInUnloadedException(FileName + " is not loaded");
            IsLoaded = false;
        }
    }
}
