// Stands in for Revit's API: Autodesk.Revit.DB.ElementClassFilter.
using System;

namespace Autodesk.Revit.DB;

public class ElementClassFilter : ElementFilter
{
    readonly Type type;
    public ElementClassFilter(Type type) : this(type, false) { }
    public ElementClassFilter(Type type, bool inverted) { this.type = type; Inverted = inverted; }
    protected override bool Passes(Element element) => type.IsInstanceOfType(element);
}
