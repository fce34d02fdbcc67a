// Stand-in for the IDE (a host program, not here): the base of every IDE object. Each object is a
// RealProxy that stands behind the real envdte/envdte80/VSLangProj interfaces and answers a call by
// running the member of the same name in its own class; events subscribed with += are kept here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Microsoft.VisualStudio.Tools.Applications.DesignTime.Interop
{
    internal abstract class IdeProxy : RealProxy, IRemotingTypeInfo
    {
        private readonly Type[] m_Types;
        private readonly Dictionary<string, Delegate> m_Handlers = new Dictionary<string, Delegate>();

        protected IdeProxy(params Type[] types) : base(types[0])
        {
            m_Types = types;
        }

        public T As<T>()
        {
            return (T)GetTransparentProxy();
        }

        string IRemotingTypeInfo.TypeName
        {
            get { return m_Types[0].FullName; }
            set { }
        }

        bool IRemotingTypeInfo.CanCastTo(Type fromType, object o)
        {
            return Array.Exists(m_Types, t => fromType.IsAssignableFrom(t));
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            object[] args = call.Args;
            string name = call.MethodName;
            try
            {
                object result = null;
                MethodInfo method = Array.Find(GetType().GetMethods(), m => m.Name == name
                    && m.GetParameters().Length == args.Length && typeof(IdeProxy).IsAssignableFrom(m.DeclaringType));
                if (method != null)
                {
                    result = method.Invoke(this, args);
                }
                else if (name.StartsWith("add_") || name.StartsWith("remove_"))
                {
                    lock (m_Handlers)
                    {
                        string evt = name.Substring(name.IndexOf('_') + 1);
                        Delegate old;
                        m_Handlers.TryGetValue(evt, out old);
                        m_Handlers[evt] = name[0] == 'a' ? Delegate.Combine(old, (Delegate)args[0]) : Delegate.Remove(old, (Delegate)args[0]);
                    }
                }
                else
                {
                    throw new NotImplementedException(m_Types[0].Name + "." + name);
                }
                return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
            }
            catch (Exception ex)
            {
                return new ReturnMessage(ex is TargetInvocationException ? ex.InnerException : ex, call);
            }
        }

        /// <summary>Calls the handlers subscribed to the event; ref arguments come back in args.</summary>
        public void Raise(string evt, params object[] args)
        {
            Delegate handlers;
            lock (m_Handlers)
            {
                m_Handlers.TryGetValue(evt, out handlers);
            }
            if (handlers != null)
            {
                handlers.DynamicInvoke(args);
            }
        }
    }

    /// <summary>A collection (Projects, ProjectItems, Documents, CodeElements) over IDE objects.</summary>
    internal class IdeList : IdeProxy
    {
        private readonly IEnumerable m_Items;

        public IdeList(Type type, IEnumerable items) : base(type, typeof(IEnumerable))
        {
            m_Items = items;
        }

        public IEnumerator GetEnumerator()
        {
            List<object> items = new List<object>();
            foreach (IdeProxy item in m_Items)
            {
                items.Add(item.GetTransparentProxy());
            }
            return items.GetEnumerator();
        }

        public int Count
        {
            get { return ((ICollection)m_Items).Count; }
        }
    }

    /// <summary>An event source (SolutionEvents, BuildEvents, ...): it only keeps the handlers.</summary>
    internal class IdeEventSource : IdeProxy
    {
        public IdeEventSource(Type type) : base(type)
        {
        }
    }
}
