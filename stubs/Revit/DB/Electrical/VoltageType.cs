// Stands in for Revit's API: Autodesk.Revit.DB.Electrical.VoltageType.
namespace Autodesk.Revit.DB.Electrical;

public class VoltageType : ElementType
{
    public double ActualValue { get; set; }
    public double MinValue { get; set; }
    public double MaxValue { get; set; }
}
