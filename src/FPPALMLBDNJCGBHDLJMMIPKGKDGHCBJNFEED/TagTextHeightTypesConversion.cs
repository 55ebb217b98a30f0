/*
 * Adds missing per-text-height types to an electrical tag family. For each standard height, a name
 * builder yields a type name and a visibility parameter name. The class pairs each builder with
 * the parameter found on the family's first symbol and with any symbol of that type name, all
 * computed lazily and cached. Convert opens the family for editing only when some visibility
 * parameter lacks a matching type. The edit callback then creates each missing type and switches
 * on only the visibility parameter for that type's height.
 */
using Autodesk.Revit.DB;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Melvemex.MiriNor.Shared.Revit.BL.FamilySystem;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using System;
using System.Collections.Generic;
using System.Linq;
using AllreadyRevitAddInConfiguration.FamilyHandling;
using FFGLPJNJMBJHAHCCNIJDCEOMDPBMJMNJIEHJ = Melvemex.MiriNor.Shared.Revit.BL.General.FamilyManagerHelper;
using PNEJIIJCJLPHBNPNEJGHOEGHPDNBPHJHAADJ = ElectricalPhaseColoring.ElectricalCategoryExtensions;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class TagTextHeightTypesConversion
    {
        /// <summary>
        /// One tag type name and one visibility parameter name are derived per value, and missing
        /// types are created in this order.
        /// </summary>
        public static readonly List<double> StandardTextHeights = new List<double>()
        {
            1.2,1.8,2.5,3.5,5,7,10
        };

        private List<TagFamilyTypeNameBuilder> lstTagFamilyTypeNameBuilders;
        private Family family;
        private FamilySymbol familySymbolArbitrary;

        /// <summary>
        /// Wrapped in a Tuple so that a computed null result, for a family without symbols, is
        /// cached and told apart from a field that is still null because nothing was computed yet.
        /// </summary>
        private Tuple<List<TextHeightWithVisibilityParameterWithFamilySymbol>> lstTextHeightWithVisibilityParameterWithFamilySymbols;

        private Tuple<List<TextHeightWithVisibilityParameterWithFamilySymbol>> lstMissingFamilySymbols;

        /// <summary>
        /// Built once on first use and then shared by the symbol pairing, the missing-type search
        /// and SetVisibilityParameters.
        /// </summary>
        private List<TagFamilyTypeNameBuilder> LstTagFamilyTypeNameBuilders => lstTagFamilyTypeNameBuilders ?? (lstTagFamilyTypeNameBuilders =
                         StandardTextHeights.Select(item => new TagFamilyTypeNameBuilder(item)).ToList());


        public Family Family => family;

        /// <summary>
        /// Visibility parameters are looked up on this symbol only, so any type of the family
        /// serves; it is null when the family has no types.
        /// </summary>
        private FamilySymbol FamilySymbolArbitrary => familySymbolArbitrary ?? (familySymbolArbitrary = Family.GetFamilySymbols().FirstOrDefault());

        /// <summary>
        /// wenn nicht vorhanden new
        /// </summary>
        private List<TextHeightWithVisibilityParameterWithFamilySymbol> LstTextHeightWithVisibilityParameterWithFamilySymbols => (lstTextHeightWithVisibilityParameterWithFamilySymbols
            ?? (lstTextHeightWithVisibilityParameterWithFamilySymbols = new Tuple<List<TextHeightWithVisibilityParameterWithFamilySymbol>>(FamilySymbolArbitrary == null ?
            null :
            LstTagFamilyTypeNameBuilders.Select(CreateTextHeightWithVisibilityParameterWithFamilySymbol).ToList() ))).Item1;

        /// <summary>
        /// Keeps entries whose visibility parameter exists but whose type name has no symbol; it is
        /// null when the pairing list is null.
        /// </summary>
        private List<TextHeightWithVisibilityParameterWithFamilySymbol> LstMissingFamilySymbols => (lstMissingFamilySymbols ?? (lstMissingFamilySymbols = new Tuple<List<TextHeightWithVisibilityParameterWithFamilySymbol>>(LstTextHeightWithVisibilityParameterWithFamilySymbols == null ?
            null : LstTextHeightWithVisibilityParameterWithFamilySymbols.Where(item => item.VisibilityParameter != null && item.FamilySymbol == null).ToList()))).Item1;

        /// <summary>
        /// Reads the family's category, so family must not be null when Convert runs.
        /// </summary>
        bool IsApplicable => PNEJIIJCJLPHBNPNEJGHOEGHPDNBPHJHAADJ.IsElectricalTagCategory(family.FamilyCategory.GetBuiltInCategory());

        /// <summary>
        /// False both when types are missing and when nothing could be checked because the family
        /// has no symbols; in the latter case Convert still edits the family.
        /// </summary>
        bool HasFamilyTypeForEachVisibilityParameter => LstMissingFamilySymbols != null && !LstMissingFamilySymbols.Any();

        public TagTextHeightTypesConversion(Family family)
        {
            this.family = family;
        }

        public bool Convert()
        {
            var succeeded = false;

            if (IsApplicable && !HasFamilyTypeForEachVisibilityParameter)
            {
                // EditFamily receives family by ref and runs CreateMissingFamilyTypes against the
                // family document; succeeded stays false when the family is not applicable or
                // already complete.
                succeeded = FamilyHelper.EditFamily(ref family,
                                                                                                     FamilyLoadOptions.CreateNeverOverwrite(),
                                                                                                     CreateMissingFamilyTypes);
            }

            return succeeded;
        }

        void CreateMissingFamilyTypes(Document document)
        {
            // Uses the cached missing list when there is one; otherwise, as when the family had no
            // symbols, the missing types are found inside the family document.
            using (var enumerator = (LstMissingFamilySymbols?.Select(item => item.TagFamilyTypeNameBuilder)?.ToList() ?? GetMissingTagFamilyTypeNameBuilders(document)).GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var tagFamilyTypeNameBuilder = enumerator.Current;

                    // Each type is created in its own transaction, and FamilyManager.NewType makes
                    // the new type current, which is the type the following Set calls write to.
                    var newFamilySymbol = TransactionHelper.Do(document,
                                                               NewTransaction.New,
                                                               () => document.FamilyManager.NewType(tagFamilyTypeNameBuilder.TagFamilyTypeName));

                    // Runs right after each new type is created, so that its visibility flags are
                    // set while it is still the current type.
                    SetVisibilityParameters(document,
                                            tagFamilyTypeNameBuilder.TextHeight);
                }
            }
        }

        /// <summary>
        /// Keeps builders whose visibility parameter exists in the family document and whose type
        /// name is not yet a family type.
        /// </summary>
        List<TagFamilyTypeNameBuilder> GetMissingTagFamilyTypeNameBuilders(Document document) => LstTagFamilyTypeNameBuilders.Where(item => document.FamilyManager.get_Parameter(item.VisibilityParameterName) != null).
                                                                                                                                              Where(item => FFGLPJNJMBJHAHCCNIJDCEOMDPBMJMNJIEHJ.GetFamilyType(document.FamilyManager, item.TagFamilyTypeName) == null).
                                                                                                                                              ToList();

        /// <summary>
        /// Example: for value 2.5, the 2.5 parameter is set to 1 and the parameters for 1.2, 1.8,
        /// 3.5, 5, 7 and 10 are set to 0; builders without a parameter are skipped.
        /// </summary>
        void SetVisibilityParameters(Document document, double value)
        {
            foreach (var item in LstTagFamilyTypeNameBuilders)
            {
                var familyParameter = document.FamilyManager.get_Parameter(item.VisibilityParameterName);
                if (familyParameter != null)
                {
                    // Compared with a tolerance of 0.1 rather than by exact equality; the listed
                    // heights are at least 0.6 apart.
                    var isVisible = item.TextHeight.NearlyEqualsTolerance(value, 0.1);
                    TransactionHelper.Do(document,
                                         NewTransaction.New,
                                         () => document.FamilyManager.Set(familyParameter,
                                                                          isVisible ? 1 : 0));
                }
            }
        }

        /// <summary>
        /// Needs FamilySymbolArbitrary to be non-null, and the pairing list only calls it after
        /// checking that.
        /// </summary>
        private TextHeightWithVisibilityParameterWithFamilySymbol CreateTextHeightWithVisibilityParameterWithFamilySymbol(TagFamilyTypeNameBuilder item) => new TextHeightWithVisibilityParameterWithFamilySymbol(item,
                                                                                                                                                                                 FamilySymbolArbitrary.LookupParameter(item.VisibilityParameterName),
                                                                                                                                                                                 Family.GetFamilySymbolByName(item.TagFamilyTypeName));

        /// <summary>
        /// Pairs a height's name builder with the parameter and the symbol found for it; either of
        /// these may be null.
        /// </summary>
        class TextHeightWithVisibilityParameterWithFamilySymbol
        {
            public TagFamilyTypeNameBuilder TagFamilyTypeNameBuilder { get; private set; }

            public Parameter VisibilityParameter { get; private set; }

            public FamilySymbol FamilySymbol { get; private set; }

            public TextHeightWithVisibilityParameterWithFamilySymbol(TagFamilyTypeNameBuilder tagFamilyTypeNameBuilder,
                                                                     Parameter visibilityParameter,
                                                                     FamilySymbol familySymbol)
            {
                TagFamilyTypeNameBuilder = tagFamilyTypeNameBuilder;
                VisibilityParameter = visibilityParameter;
                FamilySymbol = familySymbol;
            }
        }
    }
}
