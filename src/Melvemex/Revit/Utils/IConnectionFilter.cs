using Autodesk.Revit.DB;

namespace Melvemex.Revit.Utils
{
    /// <summary>
    /// Decides whether a connection between two connectors takes part.
    /// </summary>
    public interface IConnectionFilter
    {
        bool IsMatch(Connector connector1, Connector connector2);
    }
}
