// Stands in for Revit's API: Autodesk.Revit.DB.OverrideGraphicSettings.
namespace Autodesk.Revit.DB;

public class OverrideGraphicSettings
{
    public Color ProjectionLineColor { get; private set; } = new Color(0, 0, 0);
    public OverrideGraphicSettings SetProjectionLineColor(Color color) { ProjectionLineColor = color; return this; }
}
