/*
 * Connector and connection predicates for walking Revit MEP networks. Each class implements
 * IConnectorFilter, which tests one connector, or IConnectionFilter, which tests a connector with
 * a partner. The tests combine connector type, connection state and pipe system type, and the
 * connection filters also consult ConnectorUtils.IsExcluded. The two "All" filters accept
 * everything, and DelegateConnectorFilter wraps a predicate supplied by the caller. Only
 * DelegateConnectorFilter holds any state, the delegate, and every constructor calls
 * RuntimeGuard.Instance.Initialize before anything else.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;

namespace Melvemex.Revit.Utils
{
    public class AllConnectorFilter : IConnectorFilter
    {
        public bool IsMatch(Connector connector)
        {
            return true;
        }

        public AllConnectorFilter()
        {
            RuntimeGuard.Instance.Initialize();
        }
    }

    public class AllConnectionFilter : IConnectionFilter
    {
        public bool IsMatch(Connector connector1, Connector connector2)
        {
            return true;
        }

        public AllConnectionFilter()
        {
            RuntimeGuard.Instance.Initialize();
        }
    }

    public class ConnectedEndConnectorFilter : IConnectorFilter
    {
        /// <summary>
        /// This is an explicit interface implementation, so IsMatch is reachable only through an
        /// IConnectorFilter reference. It matches End connectors that are connected and rejects
        /// Curve connectors even when they are connected.
        /// </summary>
        bool IConnectorFilter.IsMatch(Connector connector)
        {
            return connector.ConnectorType == ConnectorType.End && connector.IsConnected;
        }

        public ConnectedEndConnectorFilter()
        {
            RuntimeGuard.Instance.Initialize();
        }
    }

    public class EndConnectionFilter : IConnectionFilter
    {
        /// <summary>
        /// Requires connector1 to be an End connector linked to connector2, with the pair not
        /// excluded by ConnectorUtils.IsExcluded; the type of connector2 is never checked.
        /// </summary>
        public bool IsMatch(Connector connector1, Connector connector2)
        {
            return connector1.ConnectorType == ConnectorType.End && 
                   connector1.IsConnectedTo(connector2) && 
                   !ConnectorUtils.IsExcluded(connector1, connector2);
        }

        public EndConnectionFilter()
        {
            RuntimeGuard.Instance.Initialize();
        }
    }

    public class EndOrCurveConnectorFilter : IConnectorFilter
    {
        bool IConnectorFilter.IsMatch(Connector connector)
        {
            // Accepts End and Curve connectors whatever their connection state and rejects every
            // other ConnectorType value.
            return connector.ConnectorType == ConnectorType.Curve || 
                   connector.ConnectorType == ConnectorType.End;
        }

        public EndOrCurveConnectorFilter()
        {
            RuntimeGuard.Instance.Initialize();
        }
    }

    public class ConnectedEndOrCurveConnectorFilter : IConnectorFilter
    {
        bool IConnectorFilter.IsMatch(Connector connector)
        {
            // Uses the same type test as EndOrCurveConnectorFilter and adds the requirement that
            // the connector is connected.
            return (connector.ConnectorType == ConnectorType.Curve || 
                    connector.ConnectorType == ConnectorType.End) && 
                   connector.IsConnected;
        }

        public ConnectedEndOrCurveConnectorFilter()
        {
            RuntimeGuard.Instance.Initialize();
        }
    }

    public class EndOrCurveConnectionFilter : IConnectionFilter
    {
        public bool IsMatch(Connector connector1, Connector connector2)
        {
            // Works like EndConnectionFilter but also lets a Curve connector stand as connector1;
            // connector2's type is still unchecked.
            return (connector1.ConnectorType == ConnectorType.Curve || 
                    connector1.ConnectorType == ConnectorType.End) && 
                   connector1.IsConnectedTo(connector2) && 
                   !ConnectorUtils.IsExcluded(connector1, connector2);
        }

        public EndOrCurveConnectionFilter()
        {
            RuntimeGuard.Instance.Initialize();
        }
    }

    public class ConnectedCurveConnectorFilter : IConnectorFilter
    {
        public bool IsMatch(Connector connector)
        {
            // Only connected Curve connectors match. Unlike ConnectedEndConnectorFilter, IsMatch
            // here is public and can be called on the class directly.
            return connector.IsConnected && 
                   connector.ConnectorType == ConnectorType.Curve;
        }

        public ConnectedCurveConnectorFilter()
        {
            RuntimeGuard.Instance.Initialize();
        }
    }

    public class EndConnectorFilter : IConnectorFilter
    {
        public bool IsMatch(Connector connector)
        {
            return connector.ConnectorType == ConnectorType.End;
        }

        public EndConnectorFilter()
        {
            RuntimeGuard.Instance.Initialize();
        }
    }

    public class DelegateConnectorFilter : IConnectorFilter
    {
        /// <summary>
        /// Kept for the instance's lifetime. IsMatch passes each connector straight to this
        /// delegate, so the filter's result, and any exception it throws, come from the delegate.
        /// </summary>
        private readonly System.Func<Connector, bool> filter;

        public DelegateConnectorFilter(System.Func<Connector, bool> filter)
        {
            RuntimeGuard.Instance.Initialize();
            ArgumentGuard.Default.ThrowIfNull(filter, "filter");
            this.filter = filter;
        }

        public bool IsMatch(Connector connector)
        {
            return filter(connector);
        }
    }

    public class PipingSystemConnectorFilter : IConnectorFilter
    {
        public bool IsMatch(Connector connector)
        {
            // Matches End connectors whose PipeSystemType is anything other than
            // UndefinedSystemType; Curve connectors are rejected whatever their system type.
            return connector.ConnectorType == ConnectorType.End && 
                   connector.PipeSystemType != PipeSystemType.UndefinedSystemType;
        }

        public PipingSystemConnectorFilter()
        {
            RuntimeGuard.Instance.Initialize();
        }
    }
}
