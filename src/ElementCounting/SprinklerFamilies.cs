using System;
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace ElementCounting
{
    /// <summary>
    /// Tells sprinkler family types apart: sprinklers stand in the sprinkler category, anti-freeze
    /// sprinklers are those whose family is named so.
    /// </summary>
    public static class SprinklerFamilies
    {
        public static bool IsSprinklerFamily(FamilySymbol familySymbol)
        {
            return familySymbol.Family.FamilyCategory?.GetBuiltInCategory() == BuiltInCategory.OST_Sprinklers && !IsAntiFreezeSprinklerFamily(familySymbol);
        }

        public static bool IsAntiFreezeSprinklerFamily(FamilySymbol familySymbol)
        {
            return familySymbol.Family.FamilyCategory?.GetBuiltInCategory() == BuiltInCategory.OST_Sprinklers && familySymbol.Family.Name.IndexOf("AntiFreeze", StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
