namespace Melvemex.MiriNor.EL.Revit.BL.Shared
{
    /// <summary>
    /// Whether a new cache copies the project-independent tables from the session cache (Yes) or
    /// reads them from the database itself (No).
    /// </summary>
    public enum FillDalvadorProjectIndependentCachesFromSessionCache
    {
        No,
        Yes
    }
}
