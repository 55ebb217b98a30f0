// Stands in for Revit's API: Autodesk.Revit.DB.Electrical.DistributionSysType.
namespace Autodesk.Revit.DB.Electrical;

public class DistributionSysType : ElementType
{
    public ElectricalPhase ElectricalPhase { get; set; }
    public ElectricalPhaseConfiguration ElectricalPhaseConfiguration { get; set; }
    public int NumWires { get; set; }
    public VoltageType VoltageLineToLine { get; set; }
    public VoltageType VoltageLineToGround { get; set; }
}
