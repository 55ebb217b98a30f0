using Autodesk.Revit.DB;

namespace Melvemex.Revit.Utils
{
    /// <summary>
    /// Decides whether a connector takes part.
    /// </summary>
    public interface IConnectorFilter
    {
        bool IsMatch(Connector connector);
    }
}
