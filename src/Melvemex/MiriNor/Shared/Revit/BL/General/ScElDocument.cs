using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    /// <summary>
    /// A Revit document as the electrical model sees it.
    /// </summary>
    public class ScElDocument
    {
        public ScElDocument(Document document)
        {
            Document = document;
        }

        public Document Document { get; private set; }
    }
}
