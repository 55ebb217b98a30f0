using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// One document context per open document, made on first request and kept for the session.
    /// </summary>
    public class CFNIKHDBMHDFOHJEKBFPHOGFKGIKEEOOABLL
    {
        private readonly Dictionary<Document, ScElDocumentContext> scElDocuments = new Dictionary<Document, ScElDocumentContext>();

        public static CFNIKHDBMHDFOHJEKBFPHOGFKGIKEEOOABLL Instance { get; } = new CFNIKHDBMHDFOHJEKBFPHOGFKGIKEEOOABLL();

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
