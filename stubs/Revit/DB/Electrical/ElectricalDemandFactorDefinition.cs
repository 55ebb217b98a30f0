// Stands in for Revit's API: Autodesk.Revit.DB.Electrical.ElectricalDemandFactorDefinition.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Electrical;

public class ElectricalDemandFactorDefinition : Element
{
    readonly List<ElectricalDemandFactorValue> values = new List<ElectricalDemandFactorValue>();

    public ElectricalDemandFactorRule RuleType { get; set; } = ElectricalDemandFactorRule.Constant;
    public IList<ElectricalDemandFactorValue> GetValues() => values.ToList();
    public void AddValue(ElectricalDemandFactorValue value) { Document?.Changed(this, null); values.Add(value); }
    public void RemoveValue(ElectricalDemandFactorValue value) { Document?.Changed(this, null); values.Remove(value); }

    public double GetApplicableDemandFactor(double value)
    {
        if (values.Count == 0) return 1.0;
        if (RuleType == ElectricalDemandFactorRule.Constant) return values[0].Factor;
        return (values.FirstOrDefault(v => value >= v.MinRange && value <= v.MaxRange) ?? values.Last()).Factor;
    }
}
