// Stands in for Revit's API: Autodesk.Revit.DB.ElementTransformUtils.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB;

public static class ElementTransformUtils
{
    public static void MoveElement(Document document, ElementId elementId, XYZ translation) => Change(document, elementId, l => l.Move(translation));

    public static void RotateElement(Document document, ElementId elementId, Line axis, double angle)
    {
        Change(document, elementId, l => l.Rotate(axis, angle));
        if (document.GetElement(elementId) is FamilyInstance instance)
        {
            var rotation = Transform.CreateRotation(axis.Direction, angle);
            instance.HandOrientation = rotation.OfVector(instance.HandOrientation);
            instance.FacingOrientation = rotation.OfVector(instance.FacingOrientation);
        }
    }

    public static ICollection<ElementId> CopyElements(Document document, ICollection<ElementId> elementIds, XYZ translation) =>
        CopyElements(document, elementIds, document, Transform.CreateTranslation(translation), null);

    public static ICollection<ElementId> CopyElements(Document source, ICollection<ElementId> elementIds, Document document, Transform transform, CopyPasteOptions options)
    {
        document.RequireTransaction();
        var translation = transform?.Origin ?? XYZ.Zero;
        var copies = new List<ElementId>();
        foreach (var element in elementIds.Select(source.GetElement))
        {
            var copy = element.Clone();
            if (copy.Location is LocationPoint p) copy.Location = new LocationPoint(p.Point.Add(translation)) { Rotation = p.Rotation };
            else if (copy.Location is LocationCurve c) copy.Location = new LocationCurve(c.Curve.CreateTransformed(Transform.CreateTranslation(translation)));
            copies.Add(document.Add(copy).Id);
        }
        return copies;
    }

    static void Change(Document document, ElementId elementId, System.Action<Location> change)
    {
        var element = document.GetElement(elementId);
        var old = element.Location;
        document.Changed(element, () => element.Location = old);
        element.Location = old is LocationPoint p ? new LocationPoint(p.Point) { Rotation = p.Rotation } : new LocationCurve(((LocationCurve)old).Curve);
        change(element.Location);
    }
}
