// Stands in for Revit's API: Autodesk.Revit.DB.Electrical.ElectricalSetting.
using System.Collections.Generic;

namespace Autodesk.Revit.DB.Electrical;

public class ElectricalSetting
{
    readonly Document document;
    readonly List<VoltageType> voltageTypes = new List<VoltageType>();
    readonly List<DistributionSysType> distributionSysTypes = new List<DistributionSysType>();

    public ElectricalSetting(Document document) { this.document = document; }

    public IEnumerable<VoltageType> VoltageTypes => voltageTypes;
    public IEnumerable<DistributionSysType> DistributionSysTypes => distributionSysTypes;

    public VoltageType AddVoltageType(string name, double actualValue, double minValue, double maxValue)
    {
        document.RequireTransaction();
        var type = document.Add(new VoltageType { Name = name, ActualValue = actualValue, MinValue = minValue, MaxValue = maxValue });
        voltageTypes.Add(type);
        return type;
    }

    public DistributionSysType AddDistributionSysType(string name, ElectricalPhase phase, ElectricalPhaseConfiguration phaseConfig, int numWire, VoltageType volLineToLine, VoltageType volLineToGround)
    {
        document.RequireTransaction();
        var type = document.Add(new DistributionSysType { Name = name, ElectricalPhase = phase, ElectricalPhaseConfiguration = phaseConfig, NumWires = numWire, VoltageLineToLine = volLineToLine, VoltageLineToGround = volLineToGround });
        distributionSysTypes.Add(type);
        return type;
    }
}
