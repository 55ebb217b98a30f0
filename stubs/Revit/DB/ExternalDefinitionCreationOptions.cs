// Stands in for Revit's API: Autodesk.Revit.DB.ExternalDefinitionCreationOptions.
namespace Autodesk.Revit.DB;

public class ExternalDefinitionCreationOptions { }
