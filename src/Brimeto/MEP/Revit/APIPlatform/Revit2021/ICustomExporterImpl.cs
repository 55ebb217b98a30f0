/*
 * Adapts the ICustomExporter abstraction to Revit by passing the export request straight to the
 * given CustomExporter for one 3D view.
 */
using Autodesk.Revit.DB;

// ReSharper disable CheckNamespace
namespace Brimeto.MEP.Revit.APIPlatform.Revit2021
// ReSharper restore CheckNamespace
{
    public class ICustomExporterImpl : ICustomExporter
    {
        public void Export(Autodesk.Revit.DB.CustomExporter customExporter, Autodesk.Revit.DB.View3D currentView)
        {
            customExporter.Export(currentView);
        }
    }
}
