namespace AllreadyRevitAddInConfiguration.FamilyHandling
{
    /// <summary>
    /// Downloads a family file of the catalogue and names where it was saved.
    /// </summary>
    public interface IDownloadManager
    {
        string GetConnectionFilePathInExportDirectory(int id, bool hosted, string familyName);
    }
}
