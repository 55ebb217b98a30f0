// Stands in for Revit's API: Autodesk.Revit.DB.Connector.
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Plumbing;

namespace Autodesk.Revit.DB;

public class Connector
{
    public Connector(Element owner, int id, Domain domain) { Owner = owner; Id = id; Domain = domain; }

    public Element Owner { get; }
    public int Id { get; }
    public Domain Domain { get; }
    public ConnectorType ConnectorType { get; set; } = ConnectorType.End;
    public XYZ Origin { get; set; } = XYZ.Zero;
    public Transform CoordinateSystem { get; set; } = Transform.Identity;
    public ElectricalSystemType ElectricalSystemType { get; set; } = ElectricalSystemType.UndefinedSystemType;
    public PipeSystemType PipeSystemType { get; set; } = PipeSystemType.UndefinedSystemType;
    public MEPFamilyConnectorInfo Info { get; set; }
    public ConnectorSet AllRefs { get; } = new ConnectorSet();
    public bool IsConnected => !AllRefs.IsEmpty;
    public bool IsValidObject => Owner.IsValidObject;

    public MEPConnectorInfo GetMEPConnectorInfo() => Info;
    public bool IsConnectedTo(Connector other) => AllRefs.Contains(other);
    public void ConnectTo(Connector other) { AllRefs.Insert(other); other.AllRefs.Insert(this); }
    public void DisconnectFrom(Connector other) { AllRefs.Erase(other); other.AllRefs.Erase(this); }
}
