using System.Globalization;
using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    /// <summary>
    /// Which project of the folder system a document belongs to, and the language its output is
    /// written in. The project is the add-in's setting "ProjectId"; without one the document has
    /// no project (-1). The output language is the setting "OutputLanguage", else the user's.
    /// </summary>
    public class FolderSystemDataByRevitDocument
    {
        public FolderSystemDataByRevitDocument(Document document)
        {
            Document = document;
            ProjectId = int.TryParse(AppSettings.Instance["ProjectId"], out int projectId) ? projectId : -1;
            OutputLanguage = AppSettings.Instance["OutputLanguage"] ?? CultureInfo.CurrentUICulture.Name;
        }

        public Document Document { get; }

        public int ProjectId { get; }

        public string OutputLanguage { get; }
    }
}
