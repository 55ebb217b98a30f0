using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// The document context under its obfuscated name: the ScElDocument.
    /// </summary>
    public class MFPOGHGCCJONALJPOJGMDHDGBPKFLIIHHPFC : ScElDocument
    {
        public MFPOGHGCCJONALJPOJGMDHDGBPKFLIIHHPFC(Document document)
            : base(document)
        {
        }
    }
}
