/*
 * Runs a Revit custom export of a 3D view by passing the view straight to the supplied
 * CustomExporter. The method adds no checks or setup of its own.
 */
using Autodesk.Revit.DB;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2022
{
    public class ICustomExporterImpl : ICustomExporter
    {
        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="exporter">Inherited</param>
        /// <param name="view">Inherited</param>
        public void Export(Autodesk.Revit.DB.CustomExporter exporter, Autodesk.Revit.DB.View3D view)
        {
            exporter.Export(view);
        }

        public ICustomExporterImpl()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
    }
}
