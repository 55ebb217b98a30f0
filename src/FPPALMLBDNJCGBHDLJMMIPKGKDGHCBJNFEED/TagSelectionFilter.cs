/*
 * Restricts interactive picking to electrical family instances whose type has no symbol-ID
 * parameter and whose family is not a single-tag family. It refuses all references, so picks are
 * limited to whole elements.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using ScElectricalSystem.ElectroTags;
using Melvemex.MiriNor.ScElectricalSystem.Electrofitting.Wires.WireExtension.RulesWireExtension.WireExtensionParameter.TagExtensionParameter;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.DL.Parameters;
using JLCOJAOLHFEJDPKMIADMGLDDCIJBMHJNDNIG = Melvemex.MiriNor.EL.Revit.BL.Bureau.FamilySymbolBureauExtensions;
using FamilyTraits = MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyTraits;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// Filter out singleTags and SymbolIDTags.
    /// </summary>
    public class TagSelectionFilter : ISelectionFilter
    {
        #region Methods

        public bool AllowElement(Element elem)
        {
            // The "is FamilyInstance" test is evaluated first, so the later "as" casts are never
            // null.
            return elem is FamilyInstance && ElectroCategoryFilter.Instance.PassesFilter(elem) && (!JLCOJAOLHFEJDPKMIADMGLDDCIJBMHJNDNIG.IsSymbolIdParameterAvailable((elem as FamilyInstance).Symbol) && !FamilyTraits.IsSingleTagFamily((elem as FamilyInstance).Symbol.Family));
        }

        public bool AllowReference(Reference r, XYZ p)
        {
            // Returning false blocks reference picks such as faces or edges.
            return false;
        }
        #endregion
    }
}
