/*
 * Merges a sequence of bounding boxes into one box that encloses them all.
 */
namespace DorriZo.Handlers
{
    using System.Collections.Generic;
    using System.Linq;
    using Autodesk.Revit.DB;

    public static class BoundingBoxXyzAccumulator
    {
        /// <summary>
        /// Compound boundingbox of items
        /// </summary>
        public static BoundingBoxXYZ Bbox(this IEnumerable<BoundingBoxXYZ> bbs)
        {
            var compoundBbox = Structures.EmptyBbox();
            // Aggregate threads the same box through every item, since Add's result is not used
            // and the box passed in is returned; an empty sequence yields the empty box unchanged.
            return bbs.Aggregate(compoundBbox, (aggregation, item) =>
            {
                Structures.Add(aggregation, item);
                return aggregation;
            });
        }
    }
}
