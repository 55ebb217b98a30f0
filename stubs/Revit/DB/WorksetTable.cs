// Stands in for Revit's API: Autodesk.Revit.DB.WorksetTable.
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class WorksetTable
{
    readonly Dictionary<WorksetId, Workset> worksets = new Dictionary<WorksetId, Workset>();

    public Workset GetWorkset(WorksetId id)
    {
        if (!worksets.TryGetValue(id, out var workset)) worksets[id] = workset = new Workset(id, "Workset" + id.IntegerValue);
        return workset;
    }
}
