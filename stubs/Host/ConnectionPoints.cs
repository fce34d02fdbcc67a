// Stand-in for the CAD host's event-source objects (documents, managers, motion studies): the
// IConnectionPointContainer that the interop parts' event providers find a connection point on
// and advise their sinks to. Written from those providers' calls; the host (or a test) fires an
// event through Fire, which calls that source-interface method on every advised sink.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace HostStandIn
{
    /// <summary>An event source with one connection point per source interface it was given.</summary>
    [ComVisible(true)]
    public class ConnectionPointContainer : IConnectionPointContainer
    {
        private readonly Dictionary<Guid, ConnectionPoint> points = new Dictionary<Guid, ConnectionPoint>();

        public ConnectionPointContainer(params Type[] sourceInterfaces)
        {
            foreach (Type sourceInterface in sourceInterfaces)
            {
                points[sourceInterface.GUID] = new ConnectionPoint(this, sourceInterface);
            }
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (!points.TryGetValue(riid, out ConnectionPoint point))
            {
                throw new COMException("No connection point for " + riid, ConnectionPoint.CONNECT_E_NOCONNECTION);
            }
            ppCP = (IConnectionPoint)ComObject.Wrap(point);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The host fires an event: calls the source interface's method of that name on every
        /// advised sink, in advise order, with the same arguments (a by-ref argument written by one
        /// sink is what the next one sees, and what the caller reads back from args). Returns each
        /// sink's result.
        /// </summary>
        public object[] Fire(Type sourceInterface, string eventName, params object[] args)
        {
            return points[sourceInterface.GUID].Fire(eventName, args);
        }
    }

    [ComVisible(true)]
    public class ConnectionPoint : IConnectionPoint
    {
        internal const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        internal const int CONNECT_E_CANNOTCONNECT = unchecked((int)0x80040202);

        private readonly ConnectionPointContainer container;
        private readonly Type sourceInterface;
        private readonly SortedDictionary<int, object> sinks = new SortedDictionary<int, object>();
        private int lastCookie;

        internal ConnectionPoint(ConnectionPointContainer container, Type sourceInterface)
        {
            this.container = container;
            this.sourceInterface = sourceInterface;
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = sourceInterface.GUID;
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            ppCPC = container;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            if (!sourceInterface.IsInstanceOfType(pUnkSink))
            {
                throw new COMException("The sink does not implement " + sourceInterface.Name, CONNECT_E_CANNOTCONNECT);
            }
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!sinks.Remove(dwCookie))
            {
                throw new COMException("No sink advised with cookie " + dwCookie, CONNECT_E_NOCONNECTION);
            }
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }

        internal object[] Fire(string eventName, object[] args)
        {
            var method = sourceInterface.GetMethod(eventName);
            var results = new List<object>();
            foreach (object sink in new List<object>(sinks.Values))
            {
                results.Add(method.Invoke(sink, args));
            }
            return results.ToArray();
        }
    }
}
