// Stands in for Revit's API: Autodesk.Revit.DB.Electrical.ElectricalLoadClassification.
namespace Autodesk.Revit.DB.Electrical;

public class ElectricalLoadClassification : Element
{
    public ElementId DemandFactorId { get; set; } = ElementId.InvalidElementId;
}
