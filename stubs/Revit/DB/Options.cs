// Stands in for Revit's API: Autodesk.Revit.DB.Options.
namespace Autodesk.Revit.DB;

public class Options
{
    public View View { get; set; }
    public bool ComputeReferences { get; set; }
    public bool IncludeNonVisibleObjects { get; set; }
    public ViewDetailLevel DetailLevel { get; set; } = ViewDetailLevel.Medium;
}
