// Stands in for Revit's API: Autodesk.Revit.DB.Curve.
namespace Autodesk.Revit.DB;

public abstract class Curve : GeometryObject
{
    public bool IsBound { get; protected set; } = true;
    public virtual bool IsClosed => false;
    public abstract double Length { get; }
    public abstract XYZ GetEndPoint(int index);
    public abstract Curve CreateTransformed(Transform transform);
}
