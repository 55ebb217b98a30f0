// Stands in for Revit's API: Autodesk.Revit.DB.DuplicateTypeNamesHandlerArgs.
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class DuplicateTypeNamesHandlerArgs
{
    public DuplicateTypeNamesHandlerArgs(ICollection<ElementId> typeIds) { TypeIds = typeIds; }
    ICollection<ElementId> TypeIds { get; }
    public ICollection<ElementId> GetTypeIds() => TypeIds;
}
