// Stands in for Revit's API: Autodesk.Revit.DB.Electrical.PanelConfiguration.
namespace Autodesk.Revit.DB.Electrical;

public enum PanelConfiguration { }
