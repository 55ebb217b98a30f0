using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ElementRelations
{
    /// <summary>
    /// The given elements together with the groups they belong to, which change with them.
    /// </summary>
    public class RelatedElementCollector
    {
        public ICollection<ElementId> GetRelatedElementIds(ICollection<ElementId> elementIds, Document document)
        {
            return elementIds
                .Concat(elementIds.Select(document.GetElement).Where(element => element != null && element.GroupId != ElementId.InvalidElementId).Select(element => element.GroupId))
                .Distinct()
                .ToList();
        }
    }
}
