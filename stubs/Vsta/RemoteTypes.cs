// Stand-in for the VSTA runtime's remote types (not served anywhere), written from the callers in
// 006_SolidWorks: the type that RemoteObject.GetType() returns, and its methods, which are proxies
// too. Everything runs in this process, so a call reaches the object held by the adapter.
using System;
using System.AddIn.Contract;
using System.AddIn.Contract.Automation;
using System.AddIn.Contract.Collections;
using System.Globalization;
using System.Reflection;

namespace Microsoft.VisualStudio.Tools.Applications
{
    /// <summary>
    /// The type of the object behind a remote object adapter: it carries the names, base types and
    /// interfaces of the object's own types, and the methods it gives out call the object behind a
    /// proxy.
    /// </summary>
    internal sealed class RemoteType : TypeDelegator
    {
        private readonly RemoteObjectAdapter adapter;

        internal RemoteType(Type type, RemoteObjectAdapter adapter) : base(type)
        {
            this.adapter = adapter;
        }

        public override Type BaseType
        {
            get { return typeImpl.BaseType == null ? null : new RemoteType(typeImpl.BaseType, adapter); }
        }

        public override Type GetInterface(string name, bool ignoreCase)
        {
            Type type = base.GetInterface(name, ignoreCase);
            return type == null ? null : new RemoteType(type, adapter);
        }

        protected override MethodInfo GetMethodImpl(string name, BindingFlags bindingAttr, Binder binder, CallingConventions callConvention, Type[] types, ParameterModifier[] modifiers)
        {
            MethodInfo method = base.GetMethodImpl(name, bindingAttr, binder, callConvention, types, modifiers);
            return method == null ? null : new RemoteMethodInfo(method, adapter.TypeInfrastructureManager);
        }
    }

    /// <summary>
    /// A method of a remote type. Invoke takes a proxy as its target and calls the method on the
    /// object behind the proxy's contract; the method's own contract invokes it across contracts.
    /// </summary>
    internal sealed class RemoteMethodInfo : MethodInfo, IProxy
    {
        private readonly MethodInfo method;
        private readonly IContract contract;

        internal RemoteMethodInfo(MethodInfo method, TypeInfrastructureManager typeInfrastructureManager)
        {
            this.method = method;
            contract = new RemoteMethodInfoAdapter(method, typeInfrastructureManager);
        }

        IContract IProxy.Contract
        {
            get { return contract; }
        }

        public override object Invoke(object obj, BindingFlags invokeAttr, Binder binder, object[] parameters, CultureInfo culture)
        {
            return method.Invoke(((RemoteObjectAdapter)((IProxy)obj).Contract).Target, invokeAttr, binder, parameters, culture);
        }

        public override string Name { get { return method.Name; } }
        public override Type DeclaringType { get { return method.DeclaringType; } }
        public override Type ReflectedType { get { return method.ReflectedType; } }
        public override Type ReturnType { get { return method.ReturnType; } }
        public override MethodAttributes Attributes { get { return method.Attributes; } }
        public override RuntimeMethodHandle MethodHandle { get { return method.MethodHandle; } }
        public override ICustomAttributeProvider ReturnTypeCustomAttributes { get { return method.ReturnTypeCustomAttributes; } }
        public override MethodInfo GetBaseDefinition() { return method.GetBaseDefinition(); }
        public override MethodImplAttributes GetMethodImplementationFlags() { return method.GetMethodImplementationFlags(); }
        public override ParameterInfo[] GetParameters() { return method.GetParameters(); }
        public override object[] GetCustomAttributes(bool inherit) { return method.GetCustomAttributes(inherit); }
        public override object[] GetCustomAttributes(Type attributeType, bool inherit) { return method.GetCustomAttributes(attributeType, inherit); }
        public override bool IsDefined(Type attributeType, bool inherit) { return method.IsDefined(attributeType, inherit); }
    }

    /// <summary>
    /// The contract of a remote method: calls it on the object behind a remote object adapter
    /// with string arguments, and packs the result (TypeInfrastructureManager.Pack).
    /// </summary>
    internal sealed class RemoteMethodInfoAdapter : ContractAdapterBase, IRemoteMethodInfoContract
    {
        private readonly MethodInfo method;

        internal RemoteMethodInfoAdapter(MethodInfo method, TypeInfrastructureManager typeInfrastructureManager)
            : base(typeInfrastructureManager)
        {
            this.method = method;
        }

        public RemoteArgument Invoke(IRemoteObjectContract target, BindingFlags bindingFlags, IRemoteArgumentArrayContract parameters, int localeId)
        {
            object[] args = new object[method.GetParameters().Length];
            for (int i = 0; i < args.Length; i++)
            {
                args[i] = parameters.GetItem(i).StringValue;
            }
            return TypeInfrastructureManager.Pack(method.Invoke(((RemoteObjectAdapter)target).Target, args));
        }
    }
}
