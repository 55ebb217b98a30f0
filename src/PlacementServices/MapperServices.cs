using System.IO;
using Autodesk.Revit.DB;
using LDDPLKFIHMIMPPBIKAPIFFLPEABJKNDBPBJE;

namespace PlacementServices
{
    /// <summary>
    /// Names where a part's family file is saved for loading: the export directory (the user's
    /// temporary folder), the file named after its family. The catalogue serves no family files,
    /// so a family that isn't in the project must have been put there.
    /// </summary>
    public class FamilyFileDownloads : ISwitchRangeTrajectoryMapper
    {
        public string GetConnectionFilePathInExportDirectory(int id, bool hosted, string familyName) => Path.Combine(Path.GetTempPath(), familyName + ".rfa");

        public string GetJunctionBoxFamilyPath(int id, bool hosted, string familyName) => GetConnectionFilePathInExportDirectory(id, hosted, familyName);

        public string GetCoverFamilyPath(int coverClass, string familyName) => GetConnectionFilePathInExportDirectory(coverClass, false, familyName);

        public string GetInsertFamilyPath(bool hosted, string familyName) => GetConnectionFilePathInExportDirectory(0, hosted, familyName);

        public string GetFloorProbeFamilyPath(string familyName) => GetConnectionFilePathInExportDirectory(0, false, familyName);

        public string GetSpoutFamilyPath(int spoutId, string familyName) => GetConnectionFilePathInExportDirectory(spoutId, false, familyName);

        public string GetMountingPlateFamilyPath(int mountingPlateId, string familyName) => GetConnectionFilePathInExportDirectory(mountingPlateId, false, familyName);
    }

    /// <summary>
    /// A range hosted by a floor stands on it, so its height counts from the floor's top: the
    /// floor's thickness. Other hosts give none.
    /// </summary>
    public class FloorThicknessHelper : IRevitSwitchRangeHelper
    {
        public double? GetFloorThickness(FamilyInstance familyInstance) => familyInstance.Host?.get_Parameter(BuiltInParameter.FLOOR_ATTR_THICKNESS_PARAM)?.AsDouble();
    }
}
