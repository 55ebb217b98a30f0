using Autodesk.Revit.DB;
using Melvemex.Revit.Utils;

namespace ModelConnections
{
    /// <summary>
    /// The element's pipe and duct connectors: every domain but the electrical one.
    /// </summary>
    public class MepConnectorProvider : IConnectorFilter
    {
        public bool IsMatch(Connector connector) => connector.Domain != Domain.DomainElectrical;
    }
}
