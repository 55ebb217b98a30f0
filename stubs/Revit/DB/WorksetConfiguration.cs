// Stands in for Revit's API: Autodesk.Revit.DB.WorksetConfiguration.
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class WorksetConfiguration
{
    readonly List<WorksetId> open = new List<WorksetId>();
    public void Open(IList<WorksetId> worksetIds) => open.AddRange(worksetIds);
}
