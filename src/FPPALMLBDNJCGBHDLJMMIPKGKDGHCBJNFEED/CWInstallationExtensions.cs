/*
 * Gives an installation the same search and tree-text operations as a circuit, starting from its
 * top-level panels and recursing through the CWPanel extensions.
 */
using Autodesk.Revit.DB;
using Melvemex.MiriNor.EL.BL.EIBLInstallationCW;
using System.Linq;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public static class CWInstallationExtensions
    {
        public static CWCircuit FindCircuit(this Melvemex.MiriNor.EL.BL.EIBLInstallationCW.CWInstallation a, ElementId b)
        {
            var c = null as CWCircuit;
            var d = a.GetCWPanels().ToList();
            for (int e = 0; e < d.Count && c == null; c = d[e].FindCircuit(b), e++)
                ;
            d.ForEach(item => item.Dispose());
            return c;
        }

        public static string ToTreeText(this Melvemex.MiriNor.EL.BL.EIBLInstallationCW.CWInstallation a, int b)
        {
            // The installation's own header line is not indented by b; only its panels are, at
            // depth b + 1, for example 3 spaces when b is 0.
            string s = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181782) + System.Environment.NewLine;
            foreach (var item in a.GetCWPanels())
            {
                using (item)
                    s += item.ToTreeText(b + 1);
            }
            return s;
        }
    }
}
