using Autodesk.Revit.DB;
using Melvemex.MiriNor.EL.Revit.BL.Bureau;

namespace Melvemex.MiriNor.EL.Revit.BL.Shared
{
    // <summary>Erkennt die Typen der Elektrosymbole.</summary>
    public static class ELFamilySymbolChecker
    {
        // <summary>Ein Elektrosymbol trägt eine gültige SymbolId.</summary>
        public static bool IsELSymbol(FamilySymbol familySymbol) => familySymbol.HasValidSymbolId();
    }
}
