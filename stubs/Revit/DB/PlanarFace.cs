// Stands in for Revit's API: Autodesk.Revit.DB.PlanarFace.
namespace Autodesk.Revit.DB;

public class PlanarFace : Face
{
    public XYZ Origin { get; set; } = XYZ.Zero;
}
