using System.Linq;
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// The panels of a document context.
    /// </summary>
    public static class ScElDocumentPanels
    {
        /// <summary>
        /// The distribution board of the document with this name that carries the voltage and pole
        /// count; null when there is none.
        /// </summary>
        public static FamilyInstance FindPanel(this ScElDocumentContext scElDocument, string panelName, double voltage, int polesNumber, NewTransaction newTransaction)
        {
            return scElDocument.Document.GetElements<FamilyInstance>()
                .Where(FamilyInstanceTools.IsDistributionBoard)
                .FirstOrDefault(item => new ScElPanel(item).Matches(panelName, voltage, polesNumber));
        }
    }
}
