/*
 * Runs the given CustomExporter over the given 3D view.
 */
using Autodesk.Revit.DB;
using Brimeto.MEP.Adwienus.ApplicationLayer.Adapters;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2020
{
    /// <inheritdoc />
    public class ICustomExporterImpl : ICustomExporter
    {
        /// <inheritdoc />
        public void Export(CustomExporter cusExporte, View3D m_3DView)
        {
            // The exporter and the view are passed through unchanged.
            cusExporte.Export(m_3DView); 
        }
    }
}
