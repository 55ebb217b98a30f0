/*
 * Returns the family parameter that labels a dimension, or null when none can be read.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.Exceptions;

namespace RevitExtensions
{
    public static class DimensionExtensions
    {
        public static FamilyParameter GetFamilyParameter(this Dimension dimension)
        {
            FamilyParameter fp = null;
            try
            {
                // Revit's InvalidOperationException (from Autodesk.Revit.Exceptions) is caught
                // here, so a dimension whose label can't be read yields null instead of an
                // exception.
                fp = dimension.FamilyLabel;
            }
            catch (InvalidOperationException)
            {
            }
            return fp;
        }
    }
}
