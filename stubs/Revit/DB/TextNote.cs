// Stands in for Revit's API: Autodesk.Revit.DB.TextNote.
namespace Autodesk.Revit.DB;

public class TextNote : Element { }
