// Stands in for Revit's API: Autodesk.Revit.DB.View3D.
namespace Autodesk.Revit.DB;

public class View3D : View
{
    public static View3D CreateIsometric(Document document, ElementId viewFamilyTypeId)
    {
        document.RequireTransaction();
        return document.Add(new View3D { Name = "{3D}", ViewType = ViewType.ThreeD, TypeId = viewFamilyTypeId, ViewDirection = new XYZ(-1, 1, -1).Normalize() });
    }
}
