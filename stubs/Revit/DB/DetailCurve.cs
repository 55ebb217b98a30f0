// Stands in for Revit's API: Autodesk.Revit.DB.DetailCurve.
namespace Autodesk.Revit.DB;

public class DetailCurve : Element
{
    public Element LineStyle { get; set; }
}
