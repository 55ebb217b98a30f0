// Stands in for Revit's API: Autodesk.Revit.DB.Extrusion.
namespace Autodesk.Revit.DB;

public class Extrusion : GenericForm
{
    public bool IsSolid { get; set; }
    public CurveArrArray Sketch { get; set; }
    public SketchPlane SketchPlane { get; set; }
    public double EndOffset { get; set; }
}
