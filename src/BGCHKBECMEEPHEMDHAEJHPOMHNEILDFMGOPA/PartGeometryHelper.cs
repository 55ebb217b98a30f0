using Autodesk.Revit.DB;
using EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using SwitchRangeConfigurator.DynamicSignalLine;

namespace BGCHKBECMEEPHEMDHAEJHPOMHNEILDFMGOPA
{
    /// <summary>
    /// DynamicSignalLine's GeometryHelper under the name the part wrappers use.
    /// </summary>
    public static class PartGeometryHelper
    {
        public static double GetGangNumber(SwitchFrame crossSection, FamilyInstance instance, Positions positions, System.Windows.Media.Color color, double totalCountOfDescriptions, string createdRbsVersion)
            => GeometryHelper.GetGangNumber(crossSection, instance, positions, color, totalCountOfDescriptions, createdRbsVersion);

        public static bool IsHostOf(FamilyInstance potentialHost, FamilyInstance child) => GeometryHelper.IsHostOf(potentialHost, child);

        public static double GetOffset(XYZ xyz1, XYZ xyz2, double overAllDistance, double scaleFactor) => GeometryHelper.GetOffset(xyz1, xyz2, overAllDistance, scaleFactor);
    }
}
