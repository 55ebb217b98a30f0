// Stands in for Revit's API: Autodesk.Revit.DB.UpdaterData.
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class UpdaterData
{
    readonly Document document;
    readonly List<(ElementId Id, ChangeType Change)> triggered = new List<(ElementId, ChangeType)>();

    internal UpdaterData(Document document) { this.document = document; }
    internal List<ElementId> Added { get; } = new List<ElementId>();
    internal List<ElementId> Modified { get; } = new List<ElementId>();
    internal List<ElementId> Deleted { get; } = new List<ElementId>();

    internal void Add(IEnumerable<ElementId> ids, List<ElementId> into, ChangeType change)
    {
        foreach (var id in ids)
        {
            if (!into.Contains(id)) into.Add(id);
            triggered.Add((id, change));
        }
    }

    public Document GetDocument() => document;
    public ICollection<ElementId> GetAddedElementIds() => Added;
    public ICollection<ElementId> GetModifiedElementIds() => Modified;
    public ICollection<ElementId> GetDeletedElementIds() => Deleted;
    public bool IsChangeTriggered(ElementId id, ChangeType change) => triggered.Contains((id, change));
}
