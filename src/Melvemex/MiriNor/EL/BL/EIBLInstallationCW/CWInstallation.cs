using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DorriZo.Checker;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace Melvemex.MiriNor.EL.BL.EIBLInstallationCW
{
    /// <summary>
    /// A document's electrical installation as a tree: its main panels, their circuits, and the
    /// panels those circuits feed.
    /// </summary>
    public class CWInstallation
    {
        private readonly Document document;

        public CWInstallation(Document document)
        {
            this.document = document;
        }

        public IEnumerable<CWPanel> GetCWPanels()
        {
            var panels = document.GetElements<FamilyInstance>().Where(item => item.IsDistributionBoard()).ToList();
            return new PanelHierarchy(panels).LstMainPanels.Select(item => new CWPanel(item));
        }
    }
}
