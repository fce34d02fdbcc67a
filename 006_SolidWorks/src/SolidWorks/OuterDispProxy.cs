/*
 * Entry-point proxy for add-in code: it binds to a named host object, forwards the IOuterDispProxy
 * members to it by reflection, and finds and runs macro methods that derived classes define. The
 * protected constructor used at startup fetches the host item provider from the argument array,
 * builds the RemoteObject, registers this proxy with the type infrastructure manager and holds
 * both provider contracts in locks until IEntryPointContract.OnShutdown disposes them.
 * GetInnerProxy returns a live COM object through CallMethodWithUnknownReturn, which unmarshals it
 * from a memory-mapped stream when the process is one of the listed hosting executables and from
 * an IUnknown pointer otherwise. SolidWorksApplication and the setup and cleanup methods make
 * late-bound calls on that object. RunMacro and RunMain pick a parameterless public method of the
 * runtime type and invoke it.
 */
namespace SolidWorks {
    using Microsoft.VisualStudio.Tools.Applications;
    using System;
    using System.AddIn.Contract;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Management;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.AddIn.Contract.Collections;
    using System.AddIn.Contract.Automation;
    using Microsoft.VisualStudio.Tools.Applications.Contract;


    public class OuterDispProxy : IEntryPointContract, IContract, IProxy, IOuterDispProxy {
        
        /// <summary>
        /// These preference identifiers and values are handed unchanged to late-bound
        /// SetUserPreferenceIntegerValue and GetUserPreferenceToggle calls; this class gives them
        /// no other meaning.
        /// </summary>
        private const int DisableModelRebuildAlwaysPreference = 99999;
        
        private const int DisableModelRebuildAlwaysSetupValue = 1000000;
        
        private const int DisableModelRebuildAlwaysCleanupValue = 45000;
        
        private const int DisableModelRebuildSerializeToggle = 392;
        
        private const int DisableModelRebuildSerializePreference = 99998;
        
        private const int DisableModelRebuildSerializeResetValue = 0;
        
        /// <summary>
        /// The initializer runs before either constructor body, so the protected constructor can
        /// pass this map to RemoteObject and CacheProxy; the public constructor builds its
        /// RemoteObject from its own parameter of the same name, but CallMethodWithUnknownReturn
        /// still reads this field.
        /// </summary>
        TypeInfrastructureManager typeInfrastructureManager = Microsoft.VisualStudio.Tools.Applications.ProxyServices.Helper.CsldOuterDispatchProxyLibInitializer.GetMap();
        
        private RemoteObject remoteObject;
        
        private Type remoteType;
        
        /// <summary>
        /// Each cache field starts null and holds the MemberInfo its member resolves from
        /// remoteType on the first call.
        /// </summary>
        private MemberInfo __vstaCacheGetSw0;
        
        private MemberInfo __vstaCachePutSw1;
        
        private MemberInfo __vstaCacheGetInnerProxy2;
        
        private MemberInfo __vstaCacheNoOp3;
        
        private MemberInfo __vstaCachePutInnerProxy4;
        
        /// <summary>
        /// Plays the same role for GetMacroMethodName.
        /// </summary>
        private MemberInfo vstaCacheGetMethodName;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public OuterDispProxy(IContract contract, TypeInfrastructureManager typeInfrastructureManager) {
            this.remoteObject = null;

            // Both arguments are checked before the contract is queried, so a null argument gives
            // ArgumentNullException.
            if ((contract == null)) {
                throw new ArgumentNullException("contract");
            }
            if ((typeInfrastructureManager == null)) {
                throw new ArgumentNullException("typeInfrastructureManager");
            }

            IRemoteObjectContract pvtq0 = ((IRemoteObjectContract)(contract.QueryContract(typeof(IRemoteObjectContract).AssemblyQualifiedName)));
            // Cleared first because the RemoteType setter only assigns while the field is null.
            this.remoteType = null;
            this.RemoteObject = new RemoteObject(((IContract)(pvtq0)), typeInfrastructureManager);
            this.RemoteType = this.RemoteObject.GetType();
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        protected OuterDispProxy(IRemoteArgumentArrayContract initArgs) {
            // Item 0 of initArgs must carry the service provider contract; any other contract
            // there fails the cast with InvalidCastException.
            IServiceProviderContract serviceProviderContract = ((IServiceProviderContract)(initArgs.GetItem(0).ContractValue));
            IHostItemProviderContract hostProviderContract = ((IHostItemProviderContract)(serviceProviderContract.QueryService(null, typeof(IHostItemProviderContract).AssemblyQualifiedName)));

            // The host object is looked up by a fixed type name together with PrimaryCookie, which
            // is empty unless a derived class overrides it.
            IRemoteObjectContract pvtq0 = ((IRemoteObjectContract)(hostProviderContract.GetHostObject("sldOuterDispatchProxyLib.OuterDispProxy", this.PrimaryCookie).QueryContract(typeof(IRemoteObjectContract).AssemblyQualifiedName)));
            this.remoteType = null;
            this.RemoteObject = new RemoteObject(((IContract)(pvtq0)), typeInfrastructureManager);
            // RemoteObject must be assigned before this line, since the type comes from its
            // runtime type.
            this.RemoteType = this.RemoteObject.GetType();

            // The locks keep both provider contracts held for the proxy's lifetime;
            // IEntryPointContract.OnShutdown disposes them.
            this.itemProviderLock = new ContractLock<IHostItemProviderContract>(hostProviderContract);
            this.hostContextLock = new ContractLock<IServiceProviderContract>(serviceProviderContract);
            // Registration comes last, once RemoteObject and remoteType are set, and records this
            // instance against pvtq0 under the OuterDispProxy type.
            typeInfrastructureManager.CacheProxy(this, pvtq0, typeof(OuterDispProxy), true);
        }
        
        internal Type RemoteType 
        {
            get {
                return this.remoteType;
            }
            // Assigns only once. It walks up BaseType until it reaches the type whose full name
            // matches. If nothing in the chain matches, BaseType ends as null and reading FullName
            // throws NullReferenceException.
            set {
                if ((this.remoteType == null)) {
                    this.remoteType = value;
                    while ((string.CompareOrdinal(this.remoteType.FullName, "sldOuterDispatchProxyLib.OuterDispProxy") != 0)) {
                        this.remoteType = this.remoteType.BaseType;
                    }
                }
            }
        }
        
        /// <summary>
        /// Read by the protected constructor while the object is still being built, so an override
        /// runs before any derived constructor body and must not depend on fields that body sets.
        /// </summary>
        protected virtual string PrimaryCookie 
        {
            get {
                return "";
            }
        }
        
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual RemoteObject RemoteObject 
        {
            get {
                return this.remoteObject;
            }
            set {
                this.remoteObject = value;
            }
        }
        
        /// <summary>
        /// These Win32 and COM imports are used only by CallMethodWithUnknownReturn, to rebuild an
        /// interface from marshal data placed in a named file mapping.
        /// </summary>
        [DllImport("Kernel32.dll")]
        private static extern IntPtr OpenFileMapping(
            [In] int dwDesiredAccess,
            [In] bool fInheritHandle,
            [In] string name);
        
        [DllImport("Kernel32.dll")]
        private static extern IntPtr MapViewOfFile(
            [In] IntPtr hFileMappingObject,
            [In] int dwDesiredAccess,
            [In] int dwFileOffsetHigh,
            [In] int dwFileOffsetLow,
            [In] uint dwNumberOfBytesToMap);
        
        [DllImport("ole32.dll")]
        private static extern int CreateStreamOnHGlobal(
            [In] IntPtr hGlobal, 
            [In] [MarshalAs(UnmanagedType.Bool)] bool fDeleteOnRelease, 
            [Out] [MarshalAs(UnmanagedType.Interface)] out IStream stream);
        
        [DllImport("ole32.dll")]
        private static extern int CoGetInterfaceAndReleaseStream(
            [In] [MarshalAs(UnmanagedType.Interface)] IStream stream,
            [In] ref Guid riid,
            [Out] [MarshalAs(UnmanagedType.Interface)] out object pUnk);

        [DllImport("Kernel32.dll")]
        private static extern bool UnmapViewOfFile([In] IntPtr hFileMappingObject);

        [DllImport("Kernel32.dll")]
        private static extern bool CloseHandle([In] IntPtr handle);

        /// <summary>
        /// Each read runs GetInnerProxy again, making a new remote call and unmarshal; the result
        /// is not cached.
        /// </summary>
        public object ApplicationManager {
            get {
                return this.GetInnerProxy();
            }
        }
        
        public object SolidWorksApplication {
            get {
                // GetSw is called late-bound on the inner proxy object, not through this class's
                // own GetSw. If GetInnerProxy returns null, d.GetType() throws
                // NullReferenceException.
                object d = GetInnerProxy();
                Type t = d.GetType();
                object retObj;
                retObj = t.InvokeMember("GetSw", System.Reflection.BindingFlags.InvokeMethod, null, d, null);
                return retObj;
            }
        }
        
        /// <summary>
        /// Sets one integer preference on the application object by late binding; args holds the
        /// preference identifier first and the value second.
        /// </summary>
        public void SwMacroSetup() {

            object comobj = SolidWorksApplication;
            Type t = comobj.GetType();
            object[] args = new object[2];
            args[0] = DisableModelRebuildAlwaysPreference;
            args[1] = DisableModelRebuildAlwaysSetupValue;
            t.InvokeMember("SetUserPreferenceIntegerValue", System.Reflection.BindingFlags.InvokeMethod, null, comobj, args);
        }
        
        /// <summary>
        /// Puts the same preference to its cleanup value, then reads a toggle; the second
        /// preference is reset only when the toggle reads true. The cast to bool throws if the call
        /// returns anything else.
        /// </summary>
        public void SwMacroCleanup() {    
            object[] args = new object[2];
            object comobj = SolidWorksApplication;
            Type t = comobj.GetType();
            args[0] = DisableModelRebuildAlwaysPreference;
            args[1] = DisableModelRebuildAlwaysCleanupValue;
            t.InvokeMember("SetUserPreferenceIntegerValue", System.Reflection.BindingFlags.InvokeMethod, null, comobj, args);
            object[] args1 = new object[2];
            bool serializeStatus = true;
            object[] parms = new object[1];
            parms[0] = DisableModelRebuildSerializeToggle;
            serializeStatus = (bool)t.InvokeMember("GetUserPreferenceToggle", System.Reflection.BindingFlags.InvokeMethod, null, comobj, parms);

            if (serializeStatus) 
            {
                args1[0] = DisableModelRebuildSerializePreference;
                args1[1] = DisableModelRebuildSerializeResetValue;
                t.InvokeMember("SetUserPreferenceIntegerValue", System.Reflection.BindingFlags.InvokeMethod, null, comobj, args1);
            }
        }
        
        /// <summary>
        /// Reports every outcome as a RunMacroResult: a null or empty name gives NoneSpecified, no
        /// match or an ambiguous name gives NameNotFound, a method with parameters gives
        /// InvalidSignature, and an exception from inside the macro gives Error.
        /// </summary>
        public RunMacroResult RunMacro() {
            string methodName = this.GetMacroMethodName();
            if (string.IsNullOrEmpty(methodName))
                return RunMacroResult.NoneSpecified;
            
            Type thisTypeObj = this.GetType();

            MethodInfo methodInfoObj = null;
            try
            {
                // GetMethod(string) searches public methods, inherited ones included. When the
                // name has overloads, for example two methods called Main, it throws
                // AmbiguousMatchException, and the catch turns that into NameNotFound.
                methodInfoObj = thisTypeObj.GetMethod(methodName);
            }
            catch
            {
                return RunMacroResult.NameNotFound;
            }
            if (methodInfoObj == null)
                return RunMacroResult.NameNotFound;
            if (methodInfoObj.GetParameters().Length != 0)
                return RunMacroResult.InvalidSignature;
            try
            {
                // Only TargetInvocationException is caught, which is how Invoke reports an
                // exception thrown inside the macro; any other exception propagates to the caller.
                methodInfoObj.Invoke(this, null);
                return RunMacroResult.Run;
            }
            catch (TargetInvocationException)
            {
                return RunMacroResult.Error;
            }
        }
        public void RunMain() {

            Type typeObj = (this.GetType());
            // Only public instance methods declared on the runtime type itself are searched, so a
            // marked method inherited from a base class is not found; if several qualify, the
            // first one GetMethods returns is used.
            MethodInfo[] methodInfoArray = typeObj.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public);
            MethodInfo methodInfoObj = null;
            foreach (MethodInfo methodInfo in methodInfoArray) {
                if ((methodInfo.GetCustomAttributes(typeof(SolidWorksMainMethodAttribute), false).Length > 0)) {
                    if ((methodInfo.GetParameters().Length == 0)) {
                        methodInfoObj = methodInfo;
                        break;
                    }
                }
            }
            if ((methodInfoObj == null)) {
                throw new ArgumentException("Main method not found.");
            }
            try {
                methodInfoObj.Invoke(this, null);
                return;
            }
            catch  {
                // Any failure, including an exception raised inside the main method, is reported
                // as an ArgumentException with a fixed message.
                throw new ArgumentException("Call to main method failed.");
            }
        }
        
        /// <summary>
        /// Compares the current executable's file name ordinally, and so case-sensitively, with the
        /// three listed hosting-process names.
        /// </summary>
        private bool IsRunningInHostingProcess() {
            string[] fileNames = new string[] {
                    "vsta_ep32.exe",
                    "vsta_epx64.exe",
                    "vsta_epia64.exe"};
            string exec = Process.GetCurrentProcess().MainModule.FileName;
            exec = Path.GetFileName(exec);
            foreach (string name in fileNames) {
                if ((string.CompareOrdinal(name, exec) == 0)) {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Invokes mInfo on the remote object directly through the contracts and turns the returned
        /// contract into a COM object. When args is given, each string becomes a RemoteArgument;
        /// with null args no argument array is sent. Inside a hosting process the interface arrives
        /// as marshal data in a named file mapping and is copied into a COM stream and unmarshaled;
        /// otherwise the contract hands over an IUnknown pointer. Returns null when the parent
        /// process can't be found or the marshal token is zero.
        /// </summary>
        private object CallMethodWithUnknownReturn(MemberInfo mInfo, string[] args) {
            RemoteArgumentArrayContractAdapter parmsArg = null;
            RemoteArgument[] parms = null;
            if ((args != null)) {
                parms = new RemoteArgument[args.Length];
                int i = 0;
                foreach (string arg in args) {
                    parms[i] = new RemoteArgument(arg);
                    i = (i + 1);
                }
                parmsArg = new RemoteArgumentArrayContractAdapter(parms, this.typeInfrastructureManager);
            }
            // mInfo must implement IProxy, and both contracts must answer their QueryContract
            // calls, or the casts throw.
            IRemoteMethodInfoContract remoteMethodInfoContract = ((IRemoteMethodInfoContract)(((IProxy)(mInfo)).Contract.QueryContract(typeof(IRemoteMethodInfoContract).AssemblyQualifiedName)));
            IRemoteObjectContract remoteObjectContract = ((IRemoteObjectContract)(((IProxy)(this.remoteObject)).Contract.QueryContract(typeof(IRemoteObjectContract).AssemblyQualifiedName)));
            RemoteArgument result = remoteMethodInfoContract.Invoke(remoteObjectContract, System.Reflection.BindingFlags.InvokeMethod, parmsArg, 0);
            object unkRetVal = null;

            if (IsRunningInHostingProcess())
            {
                Process childProc = Process.GetCurrentProcess();
                Process parentProc = GetParentProcess(childProc);
                if (parentProc == null)
                    return null;
                ProcessModule parent = parentProc.MainModule;
                // The contract assembly is looked for in the parent process's executable
                // directory. If the file is there, its full name qualifies the type name;
                // otherwise the name of the locally loaded type is used.
                string definingAssemblyName = Path.GetDirectoryName(parent.FileName) + @"\SolidWorks.IRemoteInteropObjectContract.dll";

                string iroc_typeName;
                if (!File.Exists(definingAssemblyName))
                {
                    iroc_typeName = typeof(IRemoteInteropObjectContract).AssemblyQualifiedName;
                }
                else
                {
                    // Loaded for reflection only, just to read the assembly's identity; none of
                    // its code runs.
                    Assembly definingAssembly = Assembly.ReflectionOnlyLoadFrom(definingAssemblyName);
                    iroc_typeName = "SolidWorks.IRemoteInteropObjectContract, " + definingAssembly.FullName;
                }
                IRemoteInteropObjectContract remoteInteropObjectContract = (IRemoteInteropObjectContract)result.ContractValue.QueryContract(iroc_typeName);
                MarshalData md = remoteInteropObjectContract.GetMarshalData();
                // A zero token means there is nothing to unmarshal. Null is returned without
                // calling ReleaseMarshalData, because the try block that calls it starts after
                // this check.
                if (md.token == IntPtr.Zero)
                    return null;
                try
                {
                    // The mapping handle is closed as soon as the view is mapped; the mapped view
                    // stays readable until UnmapViewOfFile.
                    IntPtr hMemfile = OpenFileMapping(0x0004, false, md.fileName);
                    IntPtr view;
                    try
                    {
                        view = MapViewOfFile(hMemfile, 0x0004, 0, 0, 0);
                    }
                    finally
                    {
                        CloseHandle(hMemfile);
                    }
                    try
                    {
                        IStream ipStream = null;

                        // With a zero handle, CreateStreamOnHGlobal allocates a new growable
                        // memory stream, and fDeleteOnRelease true frees that memory when the
                        // stream is released; a failing HRESULT becomes an exception.
                        Marshal.ThrowExceptionForHR(CreateStreamOnHGlobal(IntPtr.Zero, true, out ipStream));

                        IntPtr curObject = Marshal.GetIUnknownForObject(ipStream);
                        try
                        {
                            // Copy the stream data
                            byte[] data = new byte[md.size];
                            unsafe
                            {
                                byte* pMarshalData = (byte*)((void*)(view));
                                // Reads md.size bytes starting at the view, so the mapped region
                                // must hold at least that many.
                                for (int i = 0; i < md.size; ++i)
                                    data[i] = *(pMarshalData + i);
                            }
                            // Write takes an int count, so md.size is cast to int; the zero
                            // pointer means the number of bytes written is not reported back.
                            ipStream.Write(data, (int)md.size, (System.IntPtr)0);
                            // Reset the seek pointer back to the start of the stream
                            ipStream.Seek(0, 0, (IntPtr)0);
                            // Retrieve the interface from the stream
                            Guid IID_IUnknown = Guid.Parse("00000000-0000-0000-C000-000000000046");
                            // CoGetInterfaceAndReleaseStream unmarshals the interface and releases
                            // the stream's own COM reference; a failing HRESULT becomes an
                            // exception.
                            Marshal.ThrowExceptionForHR(CoGetInterfaceAndReleaseStream(ipStream, ref IID_IUnknown, out unkRetVal));
                        }
                        finally
                        {
                            // Releases the runtime callable wrapper around the stream even if
                            // unmarshaling threw.
                            Marshal.FinalReleaseComObject(ipStream);
                        }
                    }
                    finally
                    {
                        // Unmaps the view whether the copy and unmarshal succeeded or not.
                        UnmapViewOfFile(view);
                    }
                }
                finally
                {
                    // Runs even when mapping or unmarshaling fails, so the remote side is always
                    // told to release the marshal data once a non-zero token was handed out.
                    remoteInteropObjectContract.ReleaseMarshalData(md);
                }
            }
            else
            {
                // Outside a hosting process the contract supplies an IUnknown pointer directly;
                // GetObjectForIUnknown wraps it in an object that holds its own reference, and the
                // finally drops the one GetIUnknown returned.
                IInteropObjectContract intf = ((IInteropObjectContract)(result.ContractValue.QueryContract(typeof(IInteropObjectContract).AssemblyQualifiedName)));
                IntPtr intPtr = intf.GetIUnknown();
                try
                {
                    unkRetVal = Marshal.GetObjectForIUnknown(intPtr);
                }
                finally
                {
                    Marshal.Release(intPtr);
                }
            }
            return unkRetVal;
        }
        
        /// <summary>
        /// Unlike the other forwarded members, this one goes through CallMethodWithUnknownReturn,
        /// so the result comes back as a usable COM object instead of coming from
        /// MethodInfo.Invoke.
        /// </summary>
        public object GetInnerProxy() {
            if ((this.__vstaCacheGetInnerProxy2 == null)) {
                this.__vstaCacheGetInnerProxy2 = remoteType.GetMethod("GetInnerProxy", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[0], null);
            }
            object retobj;
            retobj = this.CallMethodWithUnknownReturn(this.__vstaCacheGetInnerProxy2, null);
            return retobj;
        }
        
        public object GetSw() {
            object[] parms;

            parms = null;

            if ((this.__vstaCacheGetSw0 == null)) {
                this.__vstaCacheGetSw0 = remoteType.GetMethod("GetSw", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[0], null);
            }
            object retval;
            retval = ((MethodInfo)(this.__vstaCacheGetSw0)).Invoke(this, parms);
            return retval;
        }
        
        public int NoOp(int input) {
            object[] parms;

            parms = new object[] {
                    input};
            if ((this.__vstaCacheNoOp3 == null)) {
                this.__vstaCacheNoOp3 = remoteType.GetMethod("NoOp", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] {
                            typeof(int)}, null);
            }
            int retval;
            // Unboxing throws if the call returns null or a value that is not an int.
            retval = ((int)(((MethodInfo)(this.__vstaCacheNoOp3)).Invoke(this, parms)));
            return retval;
        }
        
        public void PutInnerProxy(object DispInnerProxy) {
            object[] parms;

            parms = new object[] {
                    DispInnerProxy};
            if ((this.__vstaCachePutInnerProxy4 == null)) {
                this.__vstaCachePutInnerProxy4 = remoteType.GetMethod("PutInnerProxy", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] {
                            typeof(object)}, null);
            }
            ((MethodInfo)(this.__vstaCachePutInnerProxy4)).Invoke(this, parms);
        }
        
        public void PutSw(object swDispIn) {
            object[] parms;

            parms = new object[] {
                    swDispIn};
            if ((this.__vstaCachePutSw1 == null)) {
                this.__vstaCachePutSw1 = remoteType.GetMethod("PutSw", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] {
                            typeof(object)}, null);
            }
            ((MethodInfo)(this.__vstaCachePutSw1)).Invoke(this, parms);
        }
        
        public string GetMacroMethodName() {
            object[] parms = null;

            if ((this.vstaCacheGetMethodName == null)) {
                this.vstaCacheGetMethodName = this.remoteType.GetMethod("GetMacroMethodName", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[0], null);
            }

            object retval;
            retval = ((MethodInfo)(this.vstaCacheGetMethodName)).Invoke(this, parms);
            // A null result passes the cast, and RunMacro then reports NoneSpecified.
            return ((string)(retval));
        }
        
        IContract Microsoft.VisualStudio.Tools.Applications.IProxy.Contract {
            get {
                return ((IProxy)(this.RemoteObject)).Contract;
            }
        }
        
        /// <summary>
        /// Each entry-point call forwards to a protected virtual hook that is empty here, for
        /// derived classes to override.
        /// </summary>
        void IEntryPointContract.FinishInitialization() {
            this.FinishInitialization();
        }
        
        IRemoteObjectContract IEntryPointContract.GetEntryPointObject() {
            // Each call builds a new adapter over this instance and its runtime type, using the
            // map from the initializer's GetMap rather than the typeInfrastructureManager field.
            return new RemoteObjectAdapter(this.GetType(), this, Microsoft.VisualStudio.Tools.Applications.ProxyServices.Helper.CsldOuterDispatchProxyLibInitializer.GetMap());
        }
        
        void IEntryPointContract.Initialize() {
            this.OnStartup();
        }
        
        void IEntryPointContract.InitializeDataBindings() {
            this.InitializeDataBindings();
        }
        
        /// <summary>
        /// The finally disposes both locks even when OnShutdown throws, and nulls them so a repeat
        /// call does not dispose them again; the catch rethrows the original exception unchanged.
        /// </summary>
        void IEntryPointContract.OnShutdown() {
            try {
                this.OnShutdown();
            }
            catch {
                throw;
            }
            finally {
                if ((this.hostContextLock != null)) {
                    this.hostContextLock.Dispose();
                    this.hostContextLock = null;
                }
                if ((this.itemProviderLock != null)) {
                    this.itemProviderLock.Dispose();
                    this.itemProviderLock = null;
                }
            }
        }
        
        protected virtual void OnStartup() {
        }
        
        protected virtual void InitializeDataBindings() {
        }

        protected virtual void FinishInitialization() {
        }
        
        protected virtual void OnShutdown() {
        }
        
        int IContract.AcquireLifetimeToken() {
            throw new Exception("The method or operation is not implemented.");
        }
        
        int IContract.GetRemoteHashCode() {
            throw new Exception("The method or operation is not implemented.");
        }
        
        IContract IContract.QueryContract(string contractIdentifier) {
            throw new Exception("The method or operation is not implemented.");
        }
        
        bool IContract.RemoteEquals(IContract contract) {
            throw new Exception("The method or operation is not implemented.");
        }
        
        string IContract.RemoteToString() {
            throw new Exception("The method or operation is not implemented.");
        }
        
        void IContract.RevokeLifetimeToken(int token) {
            throw new Exception("The method or operation is not implemented.");
        }

        private ContractLock<IHostItemProviderContract> itemProviderLock;

        /// <summary>
        /// Looks up the given process's own Win32_Process record through WMI and returns the
        /// process whose id is in its ParentProcessId. Returns null when no record comes back or
        /// the id doesn't parse; GetProcessById throws ArgumentException if that process is no
        /// longer running.
        /// </summary>
        private Process GetParentProcess(Process childProc)
        {
            int ParentProcId = childProc.Id;
            WqlObjectQuery wmiquery = new WqlObjectQuery("Select * from Win32_Process where ProcessID=" + ParentProcId.ToString());
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(wmiquery))
            {
                if (searcher == null)
                    return null;
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject queryObj in results)
                    {
                        int processID = 0;
                        // Takes the first record whose ParentProcessId parses as an int; the WHERE
                        // clause filters on a single process id.
                        if (int.TryParse(queryObj.GetPropertyValue("ParentProcessId").ToString(), out processID))
                            return Process.GetProcessById(processID);
                    }
                }
            }
            return null;
        }

        private ContractLock<IServiceProviderContract> hostContextLock;
        
    }
}
