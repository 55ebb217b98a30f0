// Stands in for Revit's API: Autodesk.Revit.DB.MEPSystem.
namespace Autodesk.Revit.DB;

public abstract class MEPSystem : Element
{
    protected MEPSystem() { ConnectorManager = new ConnectorManager(this); }
    public FamilyInstance BaseEquipment { get; protected set; }
    public ElementSet Elements { get; } = new ElementSet();
    public ConnectorManager ConnectorManager { get; }
}
