using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// One document context per open document, made on first request and kept for the session.
    /// </summary>
    public class ScElDocumentContextCache
    {
        private readonly Dictionary<Document, ScElDocumentContext> scElDocuments = new Dictionary<Document, ScElDocumentContext>();

        public static ScElDocumentContextCache Instance { get; } = new ScElDocumentContextCache();

        public ScElDocumentContext Get(Document document)
        {
            if (!scElDocuments.TryGetValue(document, out ScElDocumentContext scElDocument))
            {
                scElDocument = new ScElDocumentContext(document);
                scElDocuments.Add(document, scElDocument);
            }
            return scElDocument;
        }
    }
}
