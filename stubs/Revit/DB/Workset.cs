// Stands in for Revit's API: Autodesk.Revit.DB.Workset.
namespace Autodesk.Revit.DB;

public class Workset
{
    public Workset(WorksetId id, string name) { Id = id; Name = name; }
    public WorksetId Id { get; }
    public string Name { get; set; }
    public string Owner { get; set; } = "";
    public bool IsEditable { get; set; } = true;
}
