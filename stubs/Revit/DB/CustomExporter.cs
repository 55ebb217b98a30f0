// Stands in for Revit's API: Autodesk.Revit.DB.CustomExporter.
namespace Autodesk.Revit.DB;

public class CustomExporter
{
    public CustomExporter(Document document) { Document = document; }
    public Document Document { get; }
    public View3D ExportedView { get; private set; }
    public void Export(View3D view) => ExportedView = view;
}
