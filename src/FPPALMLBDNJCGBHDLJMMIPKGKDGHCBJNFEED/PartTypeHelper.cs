using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// Part type helpers: hand on to FamilyKindExtensions.
    /// </summary>
    public static class PartTypeHelper
    {
        public static bool IsDistributionBoardType(PartType partType) => partType.IsDistributionBoardType();
    }
}
