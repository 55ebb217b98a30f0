// Stands in for Revit's API: Autodesk.Revit.DB.UpdaterData.
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class UpdaterData
{
    readonly Document document;
    readonly List<(ElementId Id, ChangeType Change)> triggered = new List<(ElementId, ChangeType)>();

    internal UpdaterData(Document document) { this.document = document; }
    internal List<ElementId> Modified { get; } = new List<ElementId>();

    internal void Add(IEnumerable<ElementId> ids, ChangeType change)
    {
        foreach (var id in ids)
        {
            if (!Modified.Contains(id)) Modified.Add(id);
            triggered.Add((id, change));
        }
    }

    public Document GetDocument() => document;
    public ICollection<ElementId> GetModifiedElementIds() => Modified;
    public bool IsChangeTriggered(ElementId id, ChangeType change) => triggered.Contains((id, change));
}
