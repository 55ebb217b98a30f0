// Stands in for Revit's API: Autodesk.Revit.DB.DetailCurve.
namespace Autodesk.Revit.DB;

public class DetailCurve : Element
{
    public Curve GeometryCurve => (Location as LocationCurve)?.Curve;
    public Element LineStyle { get; set; }
}
