// Stands in for Revit's API: Autodesk.Revit.DB.IDuplicateTypeNamesHandler.
namespace Autodesk.Revit.DB;

public interface IDuplicateTypeNamesHandler
{
    DuplicateTypeAction OnDuplicateTypeNamesFound(DuplicateTypeNamesHandlerArgs args);
}
