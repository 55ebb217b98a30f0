/*
 * Helpers that wrap an angle into one full turn and give a rough width estimate for a line of
 * text.
 */
using System;

using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.UI;

using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public static class AngleExtensions
    {
        public static double NormalizeRadians(this double angle)
        {
            double result = Math.IEEERemainder(angle, Math.PI * 2d);
            // IEEERemainder leaves a value about between minus and plus half a turn, so negatives
            // are shifted up one turn: -π/2 becomes 3π/2. Values just below zero, down to -1E-09,
            // stay as they are.
            if (result < -1E-09) {
                result += Math.PI * 2d;
            }
            return result;
        }

        public static double NormalizeDegrees(this double angle)
        {
            double result = Math.IEEERemainder(angle, 360d);
            if (result < -1E-09) {
                result += 360d;
            }
            return result;
        }

        public static double EstimateTextWidth(Application application, string text, double textHeight)
        {
            // The width is the character count plus one, times the height, times 0.7: "abc" at
            // height 2 gives 5.6.
            return (text.Length + 1) * textHeight * 0.7;
        }
    }
}
