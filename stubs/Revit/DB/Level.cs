// Stands in for Revit's API: Autodesk.Revit.DB.Level.
namespace Autodesk.Revit.DB;

public class Level : Element
{
    public double Elevation { get; set; }
    public double ProjectElevation { get => Elevation; set => Elevation = value; }
}
