// Stands in for Revit's API: Autodesk.Revit.DB.TextNoteType.
namespace Autodesk.Revit.DB;

public class TextNoteType : LineAndTextAttrSymbol { }
