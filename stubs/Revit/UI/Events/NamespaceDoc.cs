// Stands in for Revit's API (not Revit): a plain in-memory replacement so the add-in builds and runs without Revit.
namespace Autodesk.Revit.UI.Events
{
    /// <summary>UI event arguments; the add-in imports the namespace.</summary>
    internal static class NamespaceDoc { }
}
