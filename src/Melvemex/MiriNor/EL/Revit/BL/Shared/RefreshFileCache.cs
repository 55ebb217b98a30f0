namespace Melvemex.MiriNor.EL.Revit.BL.Shared
{
    /// <summary>
    /// Whether a file search rechecks the disk and rescans the cached folder when the cached
    /// entry is stale or missing.
    /// </summary>
    public enum RefreshFileCache
    {
        No,
        Yes
    }
}
