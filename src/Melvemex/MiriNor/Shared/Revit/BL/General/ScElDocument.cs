using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    /// <summary>
    /// A Revit document as the electrical model sees it, with its folder system data.
    /// </summary>
    public class ScElDocument
    {
        private FolderSystemDataByRevitDocument folderSystemDataByRevitDocument;

        public ScElDocument(Document document)
        {
            Document = document;
        }

        public Document Document { get; private set; }

        public FolderSystemDataByRevitDocument FolderSystemDataByRevitDocument =>
            folderSystemDataByRevitDocument ?? (folderSystemDataByRevitDocument = new FolderSystemDataByRevitDocument(Document));
    }
}
