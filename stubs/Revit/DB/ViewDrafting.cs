// Stands in for Revit's API: Autodesk.Revit.DB.ViewDrafting.
namespace Autodesk.Revit.DB;

public class ViewDrafting : View { }
