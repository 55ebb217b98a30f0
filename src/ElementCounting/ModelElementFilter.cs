using Autodesk.Revit.DB;

namespace ElementCounting
{
    /// <summary>
    /// Passes placed elements; element types fail.
    /// </summary>
    public static class ModelElementFilter
    {
        public static ElementFilter Instance => new ElementIsElementTypeFilter(true);
    }
}
