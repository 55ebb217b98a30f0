namespace FOBCPPKDNIIMCMFDBMGLBHENFBDPLHGGJPMJ
{
    /// <summary>
    /// Downloads the family file of each part kind from the catalogue and names where it was
    /// saved (the part loaders' download manager).
    /// </summary>
    public interface IPartFamilyDownloads : AllreadyRevitAddInConfiguration.FamilyHandling.IDownloadManager
    {
        /// <summary>A junction box's file, hosted or not.</summary>
        string GetJunctionBoxFamilyPath(int id, bool hosted, string familyName);

        /// <summary>A cover's file, by its cover class.</summary>
        string GetCoverFamilyPath(int coverClass, string familyName);

        /// <summary>An insert's file, hosted or not.</summary>
        string GetInsertFamilyPath(bool hosted, string familyName);

        /// <summary>A floor probe's file, by its family name alone.</summary>
        string GetFloorProbeFamilyPath(string familyName);

        string GetSpoutFamilyPath(int spoutId, string familyName);

        string GetMountingPlateFamilyPath(int mountingPlateId, string familyName);
    }
}
