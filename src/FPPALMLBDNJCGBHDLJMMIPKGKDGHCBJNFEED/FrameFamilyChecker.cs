/*
 * Tells whether a family name is a frame family by comparing it, ignoring case, against several
 * name lists. There are two fixed lists, plus the lists of the folder type built for horizontal
 * and vertical orientation with indices 1 through 6. A name found in any of them counts as a frame
 * family.
 */
using System;
using System.Linq;
using Melvemex.MiriNor.EL.Revit.BL.Shared;
using Melvemex.MiriNor.Shared.Revit.BL.FamilySystem.Reader;
using Melvemex.MiriNor.Shared.Revit.BL.Shared;
using Melvemex.Shared.MiriNor.TransferLayer.SymbolSystem;
using NNBEGOPOBBHFJKCEONIHFGAPEPAFKPOPOJPH = Melvemex.MiriNor.EL.Revit.BL.RFAAssemble.FamilyManagementFolder;
using FrameOrientation = Melvemex.SwitchRangeConfigurator.Shared.Enums.ElementOrientations;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class FrameFamilyChecker
    {
        public FrameFamilyChecker()
        {

        }

        public bool IsFrameFamily(string familyName)
        {
            bool flag = (from f in new FirstFrameFamilyNames().LstFamilyNames
                         where string.Equals(familyName, f, StringComparison.OrdinalIgnoreCase)
                         select f).Any();
            bool flag2 = (from f in new SecondFrameFamilyNames().LstFamilyNames
                          where string.Equals(familyName, f, StringComparison.OrdinalIgnoreCase)
                          select f).Any();
            // Enumerable.Range(1, 6) yields 1 to 6. A new folder object is built for each index,
            // and Any stops at the first index whose list holds the name.
            bool flag3 = Enumerable.Range(1, 6).Any((int item) => (from f in new NNBEGOPOBBHFJKCEONIHFGAPEPAFKPOPOJPH(FrameOrientation.Horizontal, item).LstFamilyNames
                                                                   where string.Equals(f, familyName, StringComparison.OrdinalIgnoreCase)
                                                                   select f).Any());
            // Because all flags are computed before they are combined with non-short-circuit |,
            // every list before the vertical check is read on each call, even after a match.
            bool num = flag | flag2 | flag3;
            bool flag4 = Enumerable.Range(1, 6).Any((int item) => (from f in new NNBEGOPOBBHFJKCEONIHFGAPEPAFKPOPOJPH(FrameOrientation.Vertical, item).LstFamilyNames
                                                                   where string.Equals(f, familyName, StringComparison.OrdinalIgnoreCase)
                                                                   select f).Any());
            return num | flag4;
        }
    }
}
