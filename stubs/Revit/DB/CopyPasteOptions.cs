// Stands in for Revit's API: Autodesk.Revit.DB.CopyPasteOptions.
namespace Autodesk.Revit.DB;

public class CopyPasteOptions
{
    internal IDuplicateTypeNamesHandler Handler { get; private set; }
    public void SetDuplicateTypeNamesHandler(IDuplicateTypeNamesHandler handler) => Handler = handler;
}
