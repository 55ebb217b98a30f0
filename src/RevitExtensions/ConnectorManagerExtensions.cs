/*
 * Filters a connector manager's connectors by domain, and electrical connectors further by system
 * type. The filters are lazy LINQ queries, so the connectors are read only when the result is
 * enumerated.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;

namespace RevitExtensions
{
    public static class ConnectorManagerExtensions
    {
        public static IEnumerable<Connector> Get(this ConnectorManager connectorManager, Domain domain)
        {
            return connectorManager.Connectors.Cast<Connector>().Where(item => item.Domain == domain);
        }

        public static IEnumerable<Connector> Get(this ConnectorManager connectorManager, ElectricalSystemType electricalSystemType)
        {
            // Narrowing to the electrical domain first keeps non-electrical connectors out of the
            // system-type comparison.
            return connectorManager.Get(Domain.DomainElectrical).Where(item => item.ElectricalSystemType == electricalSystemType);
        }
    }
}
