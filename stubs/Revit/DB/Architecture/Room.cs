// Stands in for Revit's API: Autodesk.Revit.DB.Architecture.Room.
namespace Autodesk.Revit.DB.Architecture;

public class Room : Element { }
