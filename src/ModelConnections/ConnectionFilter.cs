using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace ModelConnections
{
    /// <summary>
    /// Which connected elements a walk goes on through, and elements to add to its result.
    /// </summary>
    public interface ConnectionFilter
    {
        bool IsAccepted(Element element);

        IEnumerable<ElementId> GetAdditionalElements();
    }
}
