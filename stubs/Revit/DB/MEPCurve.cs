// Stands in for Revit's API: Autodesk.Revit.DB.MEPCurve.
namespace Autodesk.Revit.DB;

public class MEPCurve : Element
{
    public MEPCurve() { ConnectorManager = new ConnectorManager(this); }
    public ConnectorManager ConnectorManager { get; }
    public Level ReferenceLevel { get; set; }
}
