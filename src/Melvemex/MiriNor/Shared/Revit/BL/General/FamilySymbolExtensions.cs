using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    /// <summary>
    /// Family type helpers.
    /// </summary>
    public static class FamilySymbolExtensions
    {
        /// <summary>
        /// The application id the type carries in its APPID parameter; null when it has none.
        /// </summary>
        public static string GetAppId(this FamilySymbol familySymbol) => familySymbol.LookupParameter(SharedParameterList.APPID)?.AsString();

        /// <summary>
        /// The dictionary class the type belongs to, from its CATEGORY parameter; null when it has none.
        /// </summary>
        public static string GetCategory(this FamilySymbol familySymbol) => familySymbol.LookupParameter(SharedParameterList.CATEGORY)?.AsString();
    }
}
