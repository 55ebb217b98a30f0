/*
 * Wraps a tag Family that must belong to an electrical tag category and chooses among its types by
 * the height parsed from each type name. The list of types is read once, on first use, and reused
 * after that.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using AllreadyRevitAddInConfiguration.FamilyHandling;
using PNEJIIJCJLPHBNPNEJGHOEGHPDNBPHJHAADJ = ElectricalPhaseColoring.ElectricalCategoryExtensions;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class ScElTagFamily
    {
        #region Fields

        private Autodesk.Revit.DB.Family _mScELTagFamily;

        private List<FamilySymbol> _mScELTagFamilySymbols;

        #endregion

        #region Properties

        public Family TagFamily
        {
            get { return _mScELTagFamily; }
        }

        

        private List<FamilySymbol> LstFamilySymbol
        {
            get
            {
                if (_mScELTagFamilySymbols == null)
                {
                    _mScELTagFamilySymbols = TagFamily.GetFamilySymbols().ToList();
                }
                return _mScELTagFamilySymbols;
            }
        }

        #endregion

        #region Methods

        public ScElTagFamily(Autodesk.Revit.DB.Family family)
        {
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(family, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204538));
            var bic = family.FamilyCategory.GetBuiltInCategory();
            // Accepts OST_ElectricalFixtureTags or any category in the electrical tag category
            // list; the first comparison is made as integers.
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.True((int)bic == (int)BuiltInCategory.OST_ElectricalFixtureTags || PNEJIIJCJLPHBNPNEJGHOEGHPDNBPHJHAADJ.LstElectricalTagCategories.Contains(bic));
            _mScELTagFamily = family;
        }





        public FamilySymbol GetClosestFamilySymbol(double height)
        {
            FamilySymbol closestSymbol = null;
            // Starting at double.MinValue makes the gap to it about double.MaxValue, so the first
            // type with a parseable name always wins the first comparison.
            double currentClosestHeight = double.MinValue;

            foreach (FamilySymbol fSym in LstFamilySymbol)
            {
                TagFamilyTypeNameParser tagFamilyTypeNameParser = new TagFamilyTypeNameParser(fSym.Name);
                // Because the test is a strict less-than, a tie keeps the earlier type. For height
                // 2.5 with types 2.0 and then 3.0, the type 2.0 is kept.
                if (tagFamilyTypeNameParser.CanParse && Math.Abs(height - tagFamilyTypeNameParser.Height) < Math.Abs(height - currentClosestHeight))
                {
                    currentClosestHeight = tagFamilyTypeNameParser.Height;
                    closestSymbol = fSym;
                }
            }

            if (closestSymbol == null)
            {
                // If no type name can be parsed, the first type is returned; the result is null
                // only when the family has no types.
                closestSymbol = LstFamilySymbol.FirstOrDefault();
            }

            return closestSymbol;
        }
        #endregion
    }
}
