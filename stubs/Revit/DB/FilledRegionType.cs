// Stands in for Revit's API: Autodesk.Revit.DB.FilledRegionType.
namespace Autodesk.Revit.DB;

public class FilledRegionType : LineAndTextAttrSymbol
{
    public ElementId ForegroundPatternId { get; set; } = ElementId.InvalidElementId;
}
