/*
 * String helpers for family names and for classifying file paths. GetProductLine and GetCoverClass
 * split a path on the platform directory separator. Each returns the first entry, in list order,
 * of a Defines list that equals any segment, ignoring case, or an empty string when none matches.
 * The returned value keeps the spelling used in the list, not the spelling in the path.
 */
using FamilyNaming;
using Melvemex.SwitchRangeConfigurator.Shared;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using System;
using System.Linq;
namespace FamilyNaming
{
    public static class FamilyNameHelper
    {
        public static string AppendSuffix(string name, bool addSuffix)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentNullException(nameof(name));
            }
            // Example: "Plate" with addSuffix true gives "Platex"; with false it is unchanged.
            string text = addSuffix ? "x" : string.Empty;
            return name + text;
        }

        public static string GetProductLine(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new ArgumentNullException(nameof(path));
            }
            return Defines.PRODUCTLINES.FirstOrDefault(s => path.Split(System.IO.Path.DirectorySeparatorChar).Any(s2 => string.Equals(s2, s, StringComparison.OrdinalIgnoreCase))) ?? string.Empty;
        }

        public static string GetCoverClass(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new ArgumentNullException(nameof(path));
            }
            return Defines.COVER_CLASSES.FirstOrDefault(s => path.Split(System.IO.Path.DirectorySeparatorChar).Any(s2 => string.Equals(s2, s, StringComparison.OrdinalIgnoreCase))) ?? string.Empty;
        }

        public static bool IsFamilyName(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentNullException(nameof(name));
            }
            // The ".mf" match can fall anywhere in the name, not only at the end. For example,
            // "Frame.MF2.v2" counts as a family name.
            return name.IndexOf(".mf", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        public static string BuildFamilyName(string fileName, string version)
        {
            if (string.IsNullOrWhiteSpace(fileName))
            {
                throw new ArgumentNullException(nameof(fileName));
            }
            // The version is checked by Defines before use. It then appears twice: "Frame.rfa"
            // with "3" gives "Frame.mf3.v3".
            Defines.ValidateVersion(version);
            return System.IO.Path.GetFileNameWithoutExtension(fileName) + ".mf" + version + ".v" + version;
        }

        public static string GetOrientationName(ElementOrientations orientation)
        {
            switch (orientation)
            {
                case ElementOrientations.Horizontal:
                    return "quer";
                case ElementOrientations.Vertical:
                    return "hoch";
                default:
                    // Orientations other than Horizontal and Vertical map to an empty string.
                    return "";
            }
        }
    }
}
