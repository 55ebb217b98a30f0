// Stands in for Revit's API: Autodesk.Revit.DB.ElementMulticategoryFilter.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB;

public class ElementMulticategoryFilter : ElementFilter
{
    readonly HashSet<ElementId> categoryIds;
    protected ElementMulticategoryFilter() : this(new List<BuiltInCategory>()) { }
    public ElementMulticategoryFilter(ICollection<BuiltInCategory> categories) : this(categories, false) { }
    public ElementMulticategoryFilter(ICollection<BuiltInCategory> categories, bool inverted) { categoryIds = new HashSet<ElementId>(categories.Select(c => new ElementId(c))); Inverted = inverted; }
    protected override bool Passes(Element element) => element.Category != null && categoryIds.Contains(element.Category.Id);
}
