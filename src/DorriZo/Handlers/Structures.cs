namespace DorriZo.Handlers
{
    using Autodesk.Revit.DB;

    /// <summary>
    /// Bounding box arithmetic used by BoundingBoxXyzAccumulator.
    /// </summary>
    public static class Structures
    {
        /// <summary>
        /// A box that contains nothing: any added box replaces its bounds.
        /// </summary>
        public static BoundingBoxXYZ EmptyBbox()
        {
            return new BoundingBoxXYZ
            {
                Min = new XYZ(double.MaxValue, double.MaxValue, double.MaxValue),
                Max = new XYZ(double.MinValue, double.MinValue, double.MinValue)
            };
        }

        /// <summary>
        /// Grows target in place so that it also encloses item.
        /// </summary>
        public static void Add(BoundingBoxXYZ target, BoundingBoxXYZ item)
        {
            target.Min = new XYZ(System.Math.Min(target.Min.X, item.Min.X), System.Math.Min(target.Min.Y, item.Min.Y), System.Math.Min(target.Min.Z, item.Min.Z));
            target.Max = new XYZ(System.Math.Max(target.Max.X, item.Max.X), System.Math.Max(target.Max.Y, item.Max.Y), System.Math.Max(target.Max.Z, item.Max.Z));
        }
    }
}
