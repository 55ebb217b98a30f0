// Stands in for Revit's API: Autodesk.Revit.UI.Selection.Selection.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Selection;

public class Selection
{
    ICollection<ElementId> selected = new List<ElementId>();

    public Queue<object> Picks { get; } = new Queue<object>();

    public ICollection<ElementId> GetElementIds() => selected.ToList();
    public void SetElementIds(ICollection<ElementId> elementIds) => selected = elementIds.ToList();

    T Next<T>()
    {
        if (Picks.Count == 0 || !(Picks.Peek() is T)) throw new Exceptions.OperationCanceledException();
        return (T)Picks.Dequeue();
    }

    public Reference PickObject(ObjectType objectType) => Next<Reference>();
    public Reference PickObject(ObjectType objectType, string statusPrompt) => Next<Reference>();
    public Reference PickObject(ObjectType objectType, ISelectionFilter filter) => Next<Reference>();
    public Reference PickObject(ObjectType objectType, ISelectionFilter filter, string statusPrompt) => Next<Reference>();

    public IList<Reference> PickObjects(ObjectType objectType) => Next<IList<Reference>>();
    public IList<Reference> PickObjects(ObjectType objectType, string statusPrompt) => Next<IList<Reference>>();
    public IList<Reference> PickObjects(ObjectType objectType, ISelectionFilter filter) => Next<IList<Reference>>();
    public IList<Reference> PickObjects(ObjectType objectType, ISelectionFilter filter, string statusPrompt) => Next<IList<Reference>>();
    public IList<Reference> PickObjects(ObjectType objectType, ISelectionFilter filter, string statusPrompt, IList<Reference> preSelected) => Next<IList<Reference>>();

    public IList<Element> PickElementsByRectangle() => Next<IList<Element>>();
    public IList<Element> PickElementsByRectangle(string statusPrompt) => Next<IList<Element>>();
    public IList<Element> PickElementsByRectangle(ISelectionFilter filter) => Next<IList<Element>>().Where(filter.AllowElement).ToList();
    public IList<Element> PickElementsByRectangle(ISelectionFilter filter, string statusPrompt) => PickElementsByRectangle(filter);

    public XYZ PickPoint() => Next<XYZ>();
    public XYZ PickPoint(string statusPrompt) => Next<XYZ>();
    public XYZ PickPoint(ObjectSnapTypes snapSettings) => Next<XYZ>();
    public XYZ PickPoint(ObjectSnapTypes snapSettings, string statusPrompt) => Next<XYZ>();

    public PickedBox PickBox(PickBoxStyle style) => Next<PickedBox>();
    public PickedBox PickBox(PickBoxStyle style, string statusPrompt) => Next<PickedBox>();
}
