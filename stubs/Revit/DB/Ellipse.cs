// Stands in for Revit's API: Autodesk.Revit.DB.Ellipse.
using System;

namespace Autodesk.Revit.DB;

public class Ellipse : Curve
{
    readonly double start, end;

    Ellipse(XYZ center, double xRadius, double yRadius, XYZ xAxis, XYZ yAxis, double startParameter, double endParameter)
    {
        Center = center; RadiusX = xRadius; RadiusY = yRadius; XDirection = xAxis.Normalize(); YDirection = yAxis.Normalize(); start = startParameter; end = endParameter;
    }

    public static Ellipse CreateCurve(XYZ center, double xRadius, double yRadius, XYZ xAxis, XYZ yAxis, double startParameter, double endParameter) =>
        new Ellipse(center, xRadius, yRadius, xAxis, yAxis, startParameter, endParameter);

    public XYZ Center { get; }
    public double RadiusX { get; }
    public double RadiusY { get; }
    public XYZ XDirection { get; }
    public XYZ YDirection { get; }
    public XYZ Normal => XDirection.CrossProduct(YDirection);
    public override double Length => (end - start) * Math.Sqrt((RadiusX * RadiusX + RadiusY * RadiusY) / 2);
    public override double GetEndParameter(int index) => index == 0 ? start : end;
    public override XYZ GetEndPoint(int index) => Evaluate(GetEndParameter(index), false);
    public override XYZ Evaluate(double parameter, bool normalized)
    {
        var angle = normalized ? start + parameter * (end - start) : parameter;
        return Center + XDirection * (RadiusX * Math.Cos(angle)) + YDirection * (RadiusY * Math.Sin(angle));
    }
    public override Curve CreateTransformed(Transform transform) =>
        new Ellipse(transform.OfPoint(Center), RadiusX, RadiusY, transform.OfVector(XDirection), transform.OfVector(YDirection), start, end);
}
