// Stands in for Revit's API: Autodesk.Revit.DB.Electrical.ElectricalSystem.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Electrical;

public class ElectricalSystem : MEPSystem
{
    public ElectricalSystemType SystemType { get; set; }
    public CircuitType CircuitType { get; set; } = CircuitType.Circuit;
    public string CircuitNumber { get; set; } = "";
    public string LoadName { get; set; } = "";
    public string PanelName => BaseEquipment?.Name ?? "";
    public string SlotIndex { get; set; } = "";
    public string PhaseLabel { get; set; } = "";
    public int PolesNumber { get; set; } = 1;

    public static ElectricalSystem Create(Document document, IList<ElementId> electricalComponents, ElectricalSystemType systemType)
    {
        document.RequireTransaction();
        var system = document.Add(new ElectricalSystem { SystemType = systemType });
        system.CircuitNumber = system.Id.ToString();
        foreach (var id in electricalComponents) system.Elements.Insert(document.GetElement(id));
        return system;
    }

    public static ElectricalSystem Create(Connector connector, ElectricalSystemType systemType) =>
        Create(connector.Owner.Document, new List<ElementId> { connector.Owner.Id }, systemType);

    public bool AddToCircuit(ElementSet components)
    {
        Document.Changed(this, () => { foreach (Element e in components) Elements.Erase(e); });
        foreach (Element e in components) Elements.Insert(e);
        return true;
    }

    public void RemoveFromCircuit(ElementSet components)
    {
        Document.Changed(this, () => { foreach (Element e in components) Elements.Insert(e); });
        foreach (Element e in components) Elements.Erase(e);
    }

    public void SelectPanel(FamilyInstance panel)
    {
        var old = BaseEquipment;
        Document.Changed(this, () => BaseEquipment = old);
        BaseEquipment = panel;
    }

    public void DisconnectPanel() => SelectPanel(null);
}
