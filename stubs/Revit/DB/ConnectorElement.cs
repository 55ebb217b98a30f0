// Stands in for Revit's API: Autodesk.Revit.DB.ConnectorElement.
namespace Autodesk.Revit.DB;

public class ConnectorElement : Element
{
    public bool IsPrimary { get; set; }
    public Domain Domain { get; set; } = Domain.DomainElectrical;
    public XYZ Origin { get; set; } = XYZ.Zero;
}
