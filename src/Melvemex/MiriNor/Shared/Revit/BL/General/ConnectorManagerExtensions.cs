using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    public static class ConnectorManagerExtensions
    {
        /// <summary>
        /// The manager's connectors of the given electrical system type.
        /// </summary>
        public static IEnumerable<Connector> Get(this ConnectorManager connectorManager, ElectricalSystemType type)
        {
            return connectorManager.Connectors.Cast<Connector>().Where(item => item.ElectricalSystemType == type);
        }
    }
}
