// Stands in for Revit's API: Autodesk.Revit.DB.MEPModel.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.Electrical;

namespace Autodesk.Revit.DB;

public class MEPModel
{
    readonly FamilyInstance owner;

    public MEPModel(FamilyInstance owner) { this.owner = owner; ConnectorManager = new ConnectorManager(owner); }

    public ConnectorManager ConnectorManager { get; }
    IEnumerable<ElectricalSystem> Systems => owner.Document.Elements.OfType<ElectricalSystem>();

    public ISet<ElectricalSystem> GetElectricalSystems() => new HashSet<ElectricalSystem>(Systems.Where(s => s.BaseEquipment == owner || s.Elements.Contains(owner)));
    public ISet<ElectricalSystem> GetAssignedElectricalSystems() => new HashSet<ElectricalSystem>(Systems.Where(s => s.BaseEquipment == owner));
    public ElectricalSystemSet ElectricalSystems => ElectricalSystemSet.Of(GetElectricalSystems());
    public ElectricalSystemSet AssignedElectricalSystems => ElectricalSystemSet.Of(GetAssignedElectricalSystems());
}
