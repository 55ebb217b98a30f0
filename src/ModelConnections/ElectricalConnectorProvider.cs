using Autodesk.Revit.DB;
using Melvemex.Revit.Utils;

namespace ModelConnections
{
    /// <summary>
    /// The element's electrical connectors.
    /// </summary>
    public class ElectricalConnectorProvider : IConnectorFilter
    {
        public bool IsMatch(Connector connector) => connector.Domain == Domain.DomainElectrical;
    }
}
