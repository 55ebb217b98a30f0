// Stands in for Revit's API: Autodesk.Revit.DB.OverrideGraphicSettings.
namespace Autodesk.Revit.DB;

public class OverrideGraphicSettings
{
    public Color ProjectionLineColor { get; private set; } = new Color(0, 0, 0);
    public ViewDetailLevel DetailLevel { get; private set; } = ViewDetailLevel.Undefined;
    public bool Halftone { get; private set; }
    public OverrideGraphicSettings SetProjectionLineColor(Color color) { ProjectionLineColor = color; return this; }
    public OverrideGraphicSettings SetDetailLevel(ViewDetailLevel level) { DetailLevel = level; return this; }
    public OverrideGraphicSettings SetHalftone(bool halftone) { Halftone = halftone; return this; }
}
