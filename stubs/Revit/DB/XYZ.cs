// Stands in for Revit's API: Autodesk.Revit.DB.XYZ.
using System;

namespace Autodesk.Revit.DB;

public class XYZ
{
    public static XYZ Zero { get; } = new XYZ(0, 0, 0);
    public static XYZ BasisX { get; } = new XYZ(1, 0, 0);
    public static XYZ BasisY { get; } = new XYZ(0, 1, 0);
    public static XYZ BasisZ { get; } = new XYZ(0, 0, 1);

    public XYZ() { }
    public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }

    public double X { get; }
    public double Y { get; }
    public double Z { get; }
    public double this[int index] => index == 0 ? X : index == 1 ? Y : Z;

    public XYZ Add(XYZ source) => new XYZ(X + source.X, Y + source.Y, Z + source.Z);
    public XYZ Subtract(XYZ source) => new XYZ(X - source.X, Y - source.Y, Z - source.Z);
    public XYZ Multiply(double value) => new XYZ(X * value, Y * value, Z * value);
    public XYZ Divide(double value) => new XYZ(X / value, Y / value, Z / value);
    public XYZ Negate() => new XYZ(-X, -Y, -Z);
    public double DotProduct(XYZ source) => X * source.X + Y * source.Y + Z * source.Z;
    public XYZ CrossProduct(XYZ source) => new XYZ(Y * source.Z - Z * source.Y, Z * source.X - X * source.Z, X * source.Y - Y * source.X);
    public double GetLength() => Math.Sqrt(DotProduct(this));
    public double DistanceTo(XYZ source) => Subtract(source).GetLength();
    public XYZ Normalize() { var length = GetLength(); return length < 1e-9 ? Zero : Divide(length); }
    public bool IsZeroLength() => GetLength() < 1e-9;
    public bool IsAlmostEqualTo(XYZ source) => IsAlmostEqualTo(source, 1e-9);
    public bool IsAlmostEqualTo(XYZ source, double tolerance) => DistanceTo(source) <= tolerance;

    public double AngleOnPlaneTo(XYZ right, XYZ normal)
    {
        var a = Subtract(normal.Multiply(DotProduct(normal)));
        var b = right.Subtract(normal.Multiply(right.DotProduct(normal)));
        var angle = Math.Atan2(a.CrossProduct(b).DotProduct(normal), a.DotProduct(b));
        return angle < 0 ? angle + 2 * Math.PI : angle;
    }

    public static XYZ operator +(XYZ a, XYZ b) => a.Add(b);
    public static XYZ operator -(XYZ a, XYZ b) => a.Subtract(b);
    public static XYZ operator -(XYZ a) => a.Negate();
    public static XYZ operator *(XYZ a, double value) => a.Multiply(value);
    public static XYZ operator *(double value, XYZ a) => a.Multiply(value);
    public static XYZ operator /(XYZ a, double value) => a.Divide(value);

    public override string ToString() => FormattableString.Invariant($"({X:0.000000000}, {Y:0.000000000}, {Z:0.000000000})");
}
