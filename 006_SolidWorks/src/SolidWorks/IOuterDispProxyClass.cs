/*
 * Wraps a remote object reached through a contract so that callers can use the IOuterDispProxy
 * members as ordinary methods. The constructor asks the given contract for an
 * IRemoteObjectContract, wraps it in a RemoteObject and records that object's type. Each public
 * member resolves its method on remoteType by name and parameter types the first time it runs,
 * keeps the MemberInfo in its own cache field and invokes it through reflection. remoteType has to
 * be set before any member is called, because every lookup reads it.
 */
using System;
using System.AddIn.Contract;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;
using System.AddIn.Contract.Collections;
using System.AddIn.Contract.Automation;
using Microsoft.VisualStudio.Tools.Applications;
using Microsoft.VisualStudio.Tools.Applications.Contract;

namespace SolidWorks {
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]  
    public class IOuterDispProxyClass : IProxy, IOuterDispProxy
    {

        /// <summary>
        /// Assigned only in the constructor, through the RemoteObject property; IProxy.Contract
        /// reads its contract back from here.
        /// </summary>
        private RemoteObject remoteObject;

        private Type remoteType;

        /// <summary>
        /// Each of the five cache fields starts null and holds the MemberInfo its member resolves
        /// on the first call, so later calls skip the GetMethod lookup.
        /// </summary>
        private MemberInfo __vstaCacheGetSw0;

        private MemberInfo __vstaCachePutSw1;

        private MemberInfo __vstaCacheGetInnerProxy2;

        private MemberInfo __vstaCacheNoOp3;

        private MemberInfo __vstaCachePutInnerProxy4;
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public IOuterDispProxyClass(IContract contract, TypeInfrastructureManager typeInfrastructureManager) {
            this.remoteObject = null;

            // Both arguments are checked before any contract is queried, so a null argument
            // surfaces as ArgumentNullException rather than a NullReferenceException from
            // QueryContract.
            if ((contract == null)) {
                throw new ArgumentNullException("contract");
            }
            if ((typeInfrastructureManager == null)) {
                throw new ArgumentNullException("typeInfrastructureManager");
            }

            // The cast throws InvalidCastException if QueryContract hands back a contract of
            // another type; a null result passes the cast and is handed on unchanged.
            IRemoteObjectContract pvtq0 = ((IRemoteObjectContract)(contract.QueryContract(typeof(IRemoteObjectContract).AssemblyQualifiedName)));
            // Cleared first because the RemoteType setter only assigns while the field is null.
            this.remoteType = null;
            this.RemoteObject = new RemoteObject(((IContract)(pvtq0)), typeInfrastructureManager);
            // RemoteObject must already be assigned here, since the type is taken from its runtime
            // type.
            this.RemoteType = this.RemoteObject.GetType();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        protected virtual RemoteObject RemoteObject 
        {
            get {
                return this.remoteObject;
            }
            set {
                this.remoteObject = value;
            }
        }

        internal Type RemoteType 
        {
            get {
                return this.remoteType;
            }
            // The value is set once. If the type is not sldOuterDispatchProxyLib.IOuterDispProxy
            // itself, that interface as the type implements it is used instead. If the type does
            // not implement it, remoteType becomes null and the first member call throws.
            set {
                if ((this.remoteType == null)) {
                    this.remoteType = value;
                    if (string.CompareOrdinal(this.remoteType.FullName, "sldOuterDispatchProxyLib.IOuterDispProxy") != 0) {
                        this.remoteType = this.remoteType.GetInterface("sldOuterDispatchProxyLib.IOuterDispProxy");
                    }
                }
            }
        }
        
        public object GetSw() {
            object[] parms;

            parms = null;

            // Asks for a public instance method with no parameters; if remoteType has none,
            // GetMethod returns null and the cast-and-Invoke below throws NullReferenceException.
            if ((this.__vstaCacheGetSw0 == null)) {
                this.__vstaCacheGetSw0 = remoteType.GetMethod("GetSw", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[0], null);
            }
            object retval;
            // parms stays null because the method takes no arguments; MethodInfo.Invoke takes null
            // as an empty argument list.
            retval = ((MethodInfo)(this.__vstaCacheGetSw0)).Invoke(this, parms);
            return retval;
        }
        
        public void PutSw(object swDispIn) {
            object[] parms;

            // The single argument goes into a one-element array, matching the one object parameter
            // the lookup below asks for.
            parms = new object[] {
                    swDispIn};
            if ((this.__vstaCachePutSw1 == null)) {
                this.__vstaCachePutSw1 = remoteType.GetMethod("PutSw", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] {
                            typeof(object)}, null);
            }
            ((MethodInfo)(this.__vstaCachePutSw1)).Invoke(this, parms);
        }

        public object GetInnerProxy() {
            object[] parms;

            parms = null;

            if ((this.__vstaCacheGetInnerProxy2 == null)) {
                this.__vstaCacheGetInnerProxy2 = remoteType.GetMethod("GetInnerProxy", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[0], null);
            }
            object retval;
            retval = ((MethodInfo)(this.__vstaCacheGetInnerProxy2)).Invoke(this, parms);
            return retval;
        }
        
        public int NoOp(int input) {
            object[] parms;

            parms = new object[] {
                    input};
            if ((this.__vstaCacheNoOp3 == null)) {
                this.__vstaCacheNoOp3 =remoteType.GetMethod("NoOp", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] {
                            typeof(int)}, null);
            }
            int retval;
            // Invoke returns the int boxed as object; unboxing throws if the call returns null or
            // a value that is not an int.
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
        
        /// <summary>
        /// Explicit IProxy implementation that returns the contract of the wrapped RemoteObject
        /// rather than one of its own.
        /// </summary>
        IContract IProxy.Contract {
            get {
                return ((IProxy)(this.RemoteObject)).Contract;
            }
        }
    }
}
