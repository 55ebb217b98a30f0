// Stands in for Revit's API: Autodesk.Revit.DB.View3D.
namespace Autodesk.Revit.DB;

public class View3D : View
{
    public ViewOrientation3D Orientation { get; private set; } = new ViewOrientation3D(XYZ.Zero, XYZ.BasisZ, new XYZ(-1, 1, -1).Normalize());

    public void SetOrientation(ViewOrientation3D orientation)
    {
        Document?.Changed(this, null);
        Orientation = orientation;
        Origin = orientation.EyePosition;
        UpDirection = orientation.UpDirection;
        ViewDirection = orientation.ForwardDirection.Negate();
    }

    public static View3D CreateIsometric(Document document, ElementId viewFamilyTypeId)
    {
        document.RequireTransaction();
        return document.Add(new View3D { Name = "{3D}", ViewType = ViewType.ThreeD, TypeId = viewFamilyTypeId, ViewDirection = new XYZ(1, -1, 1).Normalize() });
    }
}
