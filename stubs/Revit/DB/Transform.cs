// Stands in for Revit's API: Autodesk.Revit.DB.Transform.
using System;

namespace Autodesk.Revit.DB;

public class Transform
{
    public Transform(Transform source) { Origin = source.Origin; BasisX = source.BasisX; BasisY = source.BasisY; BasisZ = source.BasisZ; }
    Transform(XYZ origin, XYZ x, XYZ y, XYZ z) { Origin = origin; BasisX = x; BasisY = y; BasisZ = z; }

    public static Transform Identity => new Transform(XYZ.Zero, XYZ.BasisX, XYZ.BasisY, XYZ.BasisZ);

    public XYZ Origin { get; set; }
    public XYZ BasisX { get; set; }
    public XYZ BasisY { get; set; }
    public XYZ BasisZ { get; set; }

    public static Transform CreateTranslation(XYZ vector) => new Transform(vector, XYZ.BasisX, XYZ.BasisY, XYZ.BasisZ);
    public static Transform CreateRotation(XYZ axis, double angle) => CreateRotationAtPoint(axis, angle, XYZ.Zero);

    public static Transform CreateRotationAtPoint(XYZ axis, double angle, XYZ origin)
    {
        var u = axis.Normalize();
        double c = Math.Cos(angle), s = Math.Sin(angle), t = 1 - c;
        XYZ Rotate(XYZ v) => v.Multiply(c).Add(u.CrossProduct(v).Multiply(s)).Add(u.Multiply(u.DotProduct(v) * t));
        var rotation = new Transform(XYZ.Zero, Rotate(XYZ.BasisX), Rotate(XYZ.BasisY), Rotate(XYZ.BasisZ));
        return new Transform(origin.Subtract(rotation.OfVector(origin)), rotation.BasisX, rotation.BasisY, rotation.BasisZ);
    }

    public Transform ScaleBasisAndOrigin(double scale) => new Transform(Origin.Multiply(scale), BasisX.Multiply(scale), BasisY.Multiply(scale), BasisZ.Multiply(scale));

    public XYZ OfVector(XYZ v) => BasisX.Multiply(v.X).Add(BasisY.Multiply(v.Y)).Add(BasisZ.Multiply(v.Z));
    public XYZ OfPoint(XYZ p) => Origin.Add(OfVector(p));
    public Transform Multiply(Transform right) => new Transform(OfPoint(right.Origin), OfVector(right.BasisX), OfVector(right.BasisY), OfVector(right.BasisZ));
    public static Transform operator *(Transform left, Transform right) => left.Multiply(right);

    public Transform Inverse
    {
        get
        {
            var x = new XYZ(BasisX.X, BasisY.X, BasisZ.X);
            var y = new XYZ(BasisX.Y, BasisY.Y, BasisZ.Y);
            var z = new XYZ(BasisX.Z, BasisY.Z, BasisZ.Z);
            var linear = new Transform(XYZ.Zero, x, y, z);
            return new Transform(linear.OfVector(Origin).Negate(), x, y, z);
        }
    }
}
