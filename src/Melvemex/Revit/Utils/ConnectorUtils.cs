using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Melvemex.Revit.Utils
{
    public static class ConnectorUtils
    {
        /// <summary>
        /// A connection between two connectors of the same element is excluded.
        /// </summary>
        public static bool IsExcluded(Connector connector1, Connector connector2)
        {
            return connector1.Owner.Id == connector2.Owner.Id;
        }

        /// <summary>
        /// The connectors on the far side of the element's connections, each provider choosing
        /// which of the element's own connectors it covers.
        /// </summary>
        public static List<Connector> GetConnectedConnectors(Element element, params IConnectorFilter[] providers)
        {
            return providers.SelectMany(provider => MHKCGKLJPMPMFEGLJOGAJIJIDGDFMNBOCKHB.MepConnectorUtils.GetConnectedConnectors(element, provider, null)).ToList();
        }
    }
}
