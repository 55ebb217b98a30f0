// Stands in for Revit's API: Autodesk.Revit.DB.Arc.
using System;

namespace Autodesk.Revit.DB;

public class Arc : Curve
{
    readonly double start, end;

    Arc(XYZ center, double radius, double startAngle, double endAngle, XYZ xAxis, XYZ yAxis)
    {
        Center = center; Radius = radius; start = startAngle; end = endAngle; XDirection = xAxis.Normalize(); YDirection = yAxis.Normalize();
    }

    public static Arc Create(XYZ center, double radius, double startAngle, double endAngle, XYZ xAxis, XYZ yAxis) =>
        new Arc(center, radius, startAngle, endAngle, xAxis, yAxis);

    public XYZ Center { get; }
    public double Radius { get; }
    public XYZ XDirection { get; }
    public XYZ YDirection { get; }
    public XYZ Normal => XDirection.CrossProduct(YDirection);
    public override double Length => Radius * (end - start);
    public override double GetEndParameter(int index) => index == 0 ? start : end;
    public override XYZ GetEndPoint(int index) => Evaluate(GetEndParameter(index), false);
    public override XYZ Evaluate(double parameter, bool normalized)
    {
        var angle = normalized ? start + parameter * (end - start) : parameter;
        return Center + XDirection * (Radius * Math.Cos(angle)) + YDirection * (Radius * Math.Sin(angle));
    }
    public override Curve CreateTransformed(Transform transform) =>
        new Arc(transform.OfPoint(Center), Radius, start, end, transform.OfVector(XDirection), transform.OfVector(YDirection));
}
