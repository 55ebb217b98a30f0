using ContentManagement;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;

namespace Melvemex.MiriNor.EL.Revit.BL.General
{
    // <summary>Kennt die Namen der zusammengesetzten Komponenten (Rahmen, Montagedosen, Blinddeckel).</summary>
    public class PartNameComposer
    {
        // <summary>Liefert, ob die Familie eine Komponente aus den Composite-Ordnern der Rahmen und Montagedosen ist.</summary>
        public bool IsFrameMountingBoxOrBlindPlate(string familyName)
        {
            string fileName = familyName + ".rfa";
            return new DirectoryInfoCache(FamilyPathManager.Instance.DirectoryInfoCompositeFrames).FindFile(fileName) != null
                || new DirectoryInfoCache(FamilyPathManager.Instance.DirectoryInfoCompositeMountingBoxes).FindFile(fileName) != null;
        }
    }
}
