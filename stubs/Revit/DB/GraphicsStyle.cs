// Stands in for Revit's API: Autodesk.Revit.DB.GraphicsStyle.
namespace Autodesk.Revit.DB;

public class GraphicsStyle : Element
{
    public GraphicsStyleType GraphicsStyleType { get; set; }
}
