// Stands in for Revit's API: Autodesk.Revit.DB.ElementLogicalFilter.
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public abstract class ElementLogicalFilter : ElementFilter
{
    protected ElementLogicalFilter(IList<ElementFilter> filters) { Filters = filters; }
    protected IList<ElementFilter> Filters { get; }
}
