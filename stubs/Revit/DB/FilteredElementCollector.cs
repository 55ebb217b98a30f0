// Stands in for Revit's API: Autodesk.Revit.DB.FilteredElementCollector.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB;

public class FilteredElementCollector : IEnumerable<Element>
{
    IEnumerable<Element> elements;

    public FilteredElementCollector(Document document) { elements = document.Elements.ToList(); }
    public FilteredElementCollector(Document document, ICollection<ElementId> ids) { elements = ids.Select(document.GetElement).Where(e => e != null).ToList(); }

    public FilteredElementCollector(Document document, ElementId viewId)
    {
        var view = document.GetElement(viewId);
        elements = document.Elements.Where(e => !(e is ElementType) && !(e is View) && (e.OwnerViewId == viewId || e.OwnerViewId == ElementId.InvalidElementId) && !e.IsHidden((View)view)).ToList();
    }

    FilteredElementCollector Where(Func<Element, bool> predicate) { elements = elements.Where(predicate); return this; }

    public FilteredElementCollector OfClass(Type type) => Where(type.IsInstanceOfType);
    public FilteredElementCollector OfCategory(BuiltInCategory category) => OfCategoryId(new ElementId(category));
    public FilteredElementCollector OfCategoryId(ElementId categoryId) => Where(e => e.Category?.Id == categoryId);
    public FilteredElementCollector WhereElementIsNotElementType() => Where(e => !(e is ElementType));
    public FilteredElementCollector WherePasses(ElementFilter filter) => Where(filter.PassesFilter);

    public IList<Element> ToElements() => elements.ToList();

    public IEnumerator<Element> GetEnumerator() => elements.GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
