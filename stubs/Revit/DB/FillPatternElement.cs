// Stands in for Revit's API: Autodesk.Revit.DB.FillPatternElement.
namespace Autodesk.Revit.DB;

public class FillPatternElement : Element
{
    public FillPattern FillPattern { get; set; } = new FillPattern();
    public FillPattern GetFillPattern() => FillPattern;
}
