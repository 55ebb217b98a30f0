/*
 * Walks the circuit and panel hierarchy below a circuit, either to find a circuit by element id or
 * to render it as an indented text tree. Both methods get the child panels from GetCWPanels and
 * recurse through the CWPanel extensions, which in turn recurse back into circuits. Each child
 * panel is disposed once it has been used.
 */
using Autodesk.Revit.DB;
using Melvemex.MiriNor.EL.BL.EIBLInstallationCW;
using System.Linq;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public static class CWCircuitExtensions
    {
        public static CWCircuit FindCircuit(this Melvemex.MiriNor.EL.BL.EIBLInstallationCW.CWCircuit a, ElementId b)
        {
            var c = null as CWCircuit;
            var d = a.GetCWPanels().ToList();
            // Searching stops at the first panel whose subtree returns a match.
            for (int e = 0; e < d.Count && c == null; c = d[e].FindCircuit(b), e++)
                ;
            d.ForEach(item => item.Dispose());
            return c;
        }
        public static string ToTreeText(this Melvemex.MiriNor.EL.BL.EIBLInstallationCW.CWCircuit a, int b)
        {
            string s = string.Empty.PadLeft(3 * b) + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181722) + a.Id + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181756) + a.CircuitName + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13240) + System.Environment.NewLine;
            foreach (var item in a.GetCWPanels())
            {
                using (item)
                    s += item.ToTreeText(b + 1);
            }
            return s;
        }
    }
}
