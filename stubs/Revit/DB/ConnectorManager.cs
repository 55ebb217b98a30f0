// Stands in for Revit's API: Autodesk.Revit.DB.ConnectorManager.
using System.Linq;

namespace Autodesk.Revit.DB;

public class ConnectorManager
{
    public ConnectorManager(Element owner) { Owner = owner; }
    public Element Owner { get; }
    public ConnectorSet Connectors { get; } = new ConnectorSet();
    public Connector Lookup(int index) => Connectors.Cast<Connector>().FirstOrDefault(c => c.Id == index);
}
