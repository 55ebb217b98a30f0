using Autodesk.Revit.DB;

namespace DRAVEVIO_Electro_SwitchRA_CommandArchitect_AddIn.ServiceManager
{
    /// <summary>
    /// Schematic helper of one open project.
    /// </summary>
    public class SCELSchematicServiceManager
    {
        public Document Document { get; }

        public SCELSchematicServiceManager(Document document)
        {
            Document = document;
        }
    }
}
