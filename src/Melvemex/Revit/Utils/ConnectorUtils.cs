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
    }
}
