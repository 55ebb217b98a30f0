/*
 * Searches or renders the circuits under a panel, which completes the mutual recursion with the
 * circuit extensions. A panel checks its own circuits first and otherwise descends into each
 * circuit's panels.
 */
using Autodesk.Revit.DB;
using Melvemex.MiriNor.EL.BL.EIBLInstallationCW;
using System.Linq;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public static class CWPanelExtensions
    {
        public static CWCircuit FindCircuit(this Melvemex.MiriNor.EL.BL.EIBLInstallationCW.CWPanel a, ElementId b)
        {
            var c = null as CWCircuit;
            var d = a.GetCWCircuits().ToList();
            for (int e = 0; e < d.Count; e++)
            {
                if (c == null)
                {
                    // ElementId is compared with the integer value of b. A direct match is
                    // returned undisposed, while every other circuit in d is disposed, including
                    // those after a match.
                    if (d[e].ElementId == b.IntegerValue)
                        c = d[e];
                    else
                    {
                        c = d[e].FindCircuit(b);
                        d[e].Dispose();
                    }
                }
                else
                    d[e].Dispose();
            }
            return c;
        }

        public static string ToTreeText(this Melvemex.MiriNor.EL.BL.EIBLInstallationCW.CWPanel a, int b)
        {
            // Indented by 3 * b spaces, for example 6 spaces at depth 2.
            string s = string.Empty.PadLeft(3 * b) + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181810) + a.Id + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13240) + System.Environment.NewLine;
            foreach (var item in a.GetCWCircuits())
            {
                using (item)
                    s += item.ToTreeText(b + 1);
            }
            return s;
        }
    }
}
