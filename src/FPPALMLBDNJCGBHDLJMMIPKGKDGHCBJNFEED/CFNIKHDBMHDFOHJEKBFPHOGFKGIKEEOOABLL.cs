using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// One document context per open document, made on first request and kept for the session.
    /// </summary>
    public class CFNIKHDBMHDFOHJEKBFPHOGFKGIKEEOOABLL
    {
        private readonly Dictionary<Document, MFPOGHGCCJONALJPOJGMDHDGBPKFLIIHHPFC> scElDocuments = new Dictionary<Document, MFPOGHGCCJONALJPOJGMDHDGBPKFLIIHHPFC>();

        public static CFNIKHDBMHDFOHJEKBFPHOGFKGIKEEOOABLL Instance { get; } = new CFNIKHDBMHDFOHJEKBFPHOGFKGIKEEOOABLL();

        public MFPOGHGCCJONALJPOJGMDHDGBPKFLIIHHPFC Get(Document document)
        {
            if (!scElDocuments.TryGetValue(document, out MFPOGHGCCJONALJPOJGMDHDGBPKFLIIHHPFC scElDocument))
            {
                scElDocument = new MFPOGHGCCJONALJPOJGMDHDGBPKFLIIHHPFC(document);
                scElDocuments.Add(document, scElDocument);
            }
            return scElDocument;
        }
    }
}
