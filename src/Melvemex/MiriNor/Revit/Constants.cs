namespace Melvemex.MiriNor.Revit
{
    /// <summary>
    /// Limits of the Revit model: the shortest curve Revit accepts (its short curve tolerance,
    /// about 1/32 inch).
    /// </summary>
    public static class Constants
    {
        public const double MINIMUM_REVIT_LENGTH_FEET = 0.00256026455729167;

        public const double MINIMUM_REVIT_LENGTH_MM = MINIMUM_REVIT_LENGTH_FEET * 304.8;
    }
}
