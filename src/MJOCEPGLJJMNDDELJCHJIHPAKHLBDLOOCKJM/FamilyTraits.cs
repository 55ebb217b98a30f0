using System;
using System.Linq;
using Autodesk.Revit.DB;

namespace MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM
{
    /// <summary>
    /// Family helpers under the names their callers use; hand on to FamilyExtensions.
    /// </summary>
    public static class FamilyTraits
    {
        public static void SetWorkPlaneBased(Family family, bool workPlaneBased) => family.SetWorkPlaneBased(workPlaneBased);

        public static bool IsWorkPlaneBased(Family family) => family.IsWorkPlaneBased() == true;

        /// <summary>
        /// Whether the family is one of the single tag families: the add-in's setting
        /// "SingleTagFamilyNames" (nothing in the tree names them).
        /// </summary>
        public static bool IsSingleTagFamily(Family family) =>
            AppSettings.Instance.GetList("SingleTagFamilyNames").Contains(family.Name, StringComparer.OrdinalIgnoreCase);
    }
}
