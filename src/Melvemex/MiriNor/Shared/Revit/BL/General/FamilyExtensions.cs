using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    /// <summary>
    /// Family helpers: its types, hosting behaviour and work-plane flag.
    /// </summary>
    public static class FamilyExtensions
    {
        public static IEnumerable<FamilySymbol> GetFamilySymbols(Family family) => AllreadyRevitAddInConfiguration.FamilyHandling.FamilyElementExtensions.GetFamilySymbols(family);

        /// <summary>
        /// The type of this name, compared without case; null when the family has none.
        /// </summary>
        public static FamilySymbol GetFamilySymbolByName(this Family family, string name) => GetFamilySymbols(family).FirstOrDefault(item => string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase));

        public static FamilyHostingBehavior GetFamilyHostingBehavior(Family family) => MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyExtensions.GetHostingBehavior(family);

        public static bool? GetWorkPlaneBased(Family family) => MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyExtensions.IsWorkPlaneBased(family);
    }
}
