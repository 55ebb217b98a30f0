using System;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    /// <summary>
    /// Comparison of doubles that ignores rounding noise.
    /// </summary>
    public static class DoubleExtensions
    {
        public static bool NearlyEquals(this double value, double other) => Math.Abs(value - other) < 1e-9;

        public static bool NearlyEqualsTolerance(this double value, double other, double tolerance) => Math.Abs(value - other) <= tolerance;
    }
}
