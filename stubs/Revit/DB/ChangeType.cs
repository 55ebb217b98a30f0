// Stands in for Revit's API: Autodesk.Revit.DB.ChangeType.
namespace Autodesk.Revit.DB;

public class ChangeType
{
    internal ChangeType(ElementId parameterId) { ParameterId = parameterId; }
    internal ElementId ParameterId { get; }
}
