// Stands in for Revit's API: Autodesk.Revit.DB.DuplicateTypeAction.
namespace Autodesk.Revit.DB;

public enum DuplicateTypeAction
{
    UseDestinationTypes = 0
}
