// Stands in for Revit's API: Autodesk.Revit.DB.SketchPlane.
namespace Autodesk.Revit.DB;

public class SketchPlane : Element
{
    Plane plane;
    public Plane GetPlane() => plane;

    public static SketchPlane Create(Document document, Plane plane)
    {
        document.RequireTransaction();
        return document.Add(new SketchPlane { plane = plane });
    }
}
