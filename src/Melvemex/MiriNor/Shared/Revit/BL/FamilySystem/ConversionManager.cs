using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace Melvemex.MiriNor.Shared.Revit.BL.FamilySystem
{
    /// <summary>
    /// Tells whether family instances still carry the old extended-data field that the instance
    /// data converter (FPPALM….NKMBDCAG…) moves to the current store.
    /// </summary>
    public class ConversionManager
    {
        public static ConversionManager Instance { get; } = new ConversionManager();

        public bool IsUpgradeNeeded(Element element)
        {
            return element is FamilyInstance && element.HasExtendedDataField(FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.Localization.StabiCAD_ILoMiESDData_LKMFBKCJN_202984);
        }

        public bool IsUpgradeNeeded(IEnumerable<Element> elements)
        {
            return elements != null && elements.Any(IsUpgradeNeeded);
        }

        public bool IsUpgradeNeeded(Document document, IEnumerable<ElementId> ids)
        {
            return ids != null && ids.Any(id => IsUpgradeNeeded(document.GetElement(id)));
        }

        public bool IsUpgradeNeeded(Document document, Reference reference)
        {
            return reference != null && IsUpgradeNeeded(document.GetElement(reference));
        }

        public bool IsUpgradeNeeded(Document document, IEnumerable<Reference> references)
        {
            return references != null && references.Any(reference => IsUpgradeNeeded(document, reference));
        }
    }
}
