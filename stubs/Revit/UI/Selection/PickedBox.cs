// Stands in for Revit's API: Autodesk.Revit.UI.Selection.PickedBox.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Selection;

public class PickedBox
{
    public PickedBox(XYZ min, XYZ max) { Min = min; Max = max; }
    public XYZ Min { get; }
    public XYZ Max { get; }
}
