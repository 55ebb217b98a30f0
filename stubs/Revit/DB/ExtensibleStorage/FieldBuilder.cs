// Stands in for Revit's API: Autodesk.Revit.DB.ExtensibleStorage.FieldBuilder.
namespace Autodesk.Revit.DB.ExtensibleStorage;

public class FieldBuilder
{
    internal FieldBuilder() { }
}
