// Stands in for Revit's API: Autodesk.Revit.DB.WorksetPreview.
namespace Autodesk.Revit.DB;

public class WorksetPreview
{
    public WorksetPreview(WorksetId id, string name) { Id = id; Name = name; }
    public WorksetId Id { get; }
    public string Name { get; }
}
