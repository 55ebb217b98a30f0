using Autodesk.Revit.DB;

namespace RevitAdditionFunctions.BL.Extensions
{
    public static class PartElementExtensions
    {
        /// <summary>
        /// Checks whether a <see cref="PartType"/> is an adjustable tap, a union or an offset. 
        /// </summary>
        /// <param name="a">The instance.</param>
        /// <returns>true if it is one of these part types, false otherwise.</returns>
        public static bool IsPartTypeValid(this PartType a)
        {
            // Only these three part types count as valid. Every other PartType, including
            // Undefined, returns false.
            return (a == PartType.TapAdjustable || a == PartType.Union || a == PartType.Offset);
        }
    }
}
