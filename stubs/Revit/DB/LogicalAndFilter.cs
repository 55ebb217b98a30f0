// Stands in for Revit's API: Autodesk.Revit.DB.LogicalAndFilter.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB;

public class LogicalAndFilter : ElementLogicalFilter
{
    public LogicalAndFilter(IList<ElementFilter> filters) : base(filters) { }
    public LogicalAndFilter(ElementFilter a, ElementFilter b) : base(new List<ElementFilter> { a, b }) { }
    protected override bool Passes(Element element) => Filters.All(f => f.PassesFilter(element));
}
