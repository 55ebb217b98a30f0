// Stands in for Revit's API: Autodesk.Revit.DB.ValueParsingOptions.
namespace Autodesk.Revit.DB;

public class ValueParsingOptions
{
    FormatOptions options;
    public FormatOptions GetFormatOptions() => options;
    public void SetFormatOptions(FormatOptions formatOptions) => options = formatOptions;
}
