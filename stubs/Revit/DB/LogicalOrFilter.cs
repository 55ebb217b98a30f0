// Stands in for Revit's API: Autodesk.Revit.DB.LogicalOrFilter.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB;

public class LogicalOrFilter : ElementLogicalFilter
{
    public LogicalOrFilter(IList<ElementFilter> filters) : base(filters) { }
    public LogicalOrFilter(ElementFilter a, ElementFilter b) : base(new List<ElementFilter> { a, b }) { }
    protected override bool Passes(Element element) => Filters.Any(f => f.PassesFilter(element));
}
