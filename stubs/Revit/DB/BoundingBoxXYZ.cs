// Stands in for Revit's API: Autodesk.Revit.DB.BoundingBoxXYZ.
namespace Autodesk.Revit.DB;

public class BoundingBoxXYZ
{
    readonly bool[,] enabled = { { true, true, true }, { true, true, true } };

    public XYZ Min { get; set; } = XYZ.Zero;
    public XYZ Max { get; set; } = XYZ.Zero;
    public Transform Transform { get; set; } = Transform.Identity;
    public bool Enabled { get; set; } = true;

    public XYZ get_Bounds(int bound) => bound == 0 ? Min : Max;
    public void set_Bounds(int bound, XYZ value) { if (bound == 0) Min = value; else Max = value; }
    public bool get_BoundEnabled(int bound, int dimension) => enabled[bound, dimension];
    public void set_BoundEnabled(int bound, int dimension, bool value) => enabled[bound, dimension] = value;
    public bool get_MinEnabled(int dimension) => enabled[0, dimension];
    public bool get_MaxEnabled(int dimension) => enabled[1, dimension];
}
