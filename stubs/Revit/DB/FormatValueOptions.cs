// Stands in for Revit's API: Autodesk.Revit.DB.FormatValueOptions.
namespace Autodesk.Revit.DB;

public class FormatValueOptions
{
    FormatOptions options;
    public bool AppendUnitSymbol { get; set; }
    public FormatOptions GetFormatOptions() => options;
    public void SetFormatOptions(FormatOptions formatOptions) => options = formatOptions;
}
