using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace Melvemex.MiriNor.EL.Interfaces
{
    /// <summary>
    /// The document context (project and output language) of a Revit document.
    /// </summary>
    public class MiriNorDocumentService
    {
        public static MiriNorDocumentService Instance { get; } = new MiriNorDocumentService();

        public ScElDocument Get(Document document) => new ScElDocument(document);
    }
}
