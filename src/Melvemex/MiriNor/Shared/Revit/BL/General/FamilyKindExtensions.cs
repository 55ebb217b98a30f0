using System.Linq;
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;
using MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    /// <summary>
    /// What kind of family or category an element has: its hosting, its part type, and whether it
    /// is a distribution board.
    /// </summary>
    public static class FamilyKindExtensions
    {
        public static FamilyHostingBehavior GetFamilyHostingBehavior(this Family family) => family.GetHostingBehavior();

        public static bool CanBeHostedOnFace(this Family family) => family.GetHostingBehavior() == FamilyHostingBehavior.Face;

        public static PartType GetPartType(this Family family) => (PartType)(family.get_Parameter(BuiltInParameter.FAMILY_CONTENT_PART_TYPE)?.AsInteger() ?? 0);

        public static bool IsDistributionBoardType(this PartType partType) => partType == PartType.PanelBoard || partType == PartType.SwitchBoard || partType == PartType.OtherPanel;

        /// <summary>
        /// A family of the switch range configurator: its types carry the add-in's application id.
        /// </summary>
        public static bool IsSwiRaCFamily(this Family family) => family.GetSymbols().Any(symbol => symbol?.GetSharedParameter(SharedParameterList.APPID) != null);

        public static bool Is(this Category category, BuiltInCategory builtInCategory) => category != null && category.Id.IntegerValue == (int)builtInCategory;
    }
}
