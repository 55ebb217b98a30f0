using System.IO;
using System.Linq;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;

namespace DorriZo
{
    /// <summary>
    /// The name parts that family and type names are built from.
    /// </summary>
    public static class StringsManager
    {
        public static string GetOrientationString(ElementOrientations orientation)
        {
            return orientation.ToString();
        }

        /// <summary>
        /// Drops the characters a family name may not hold (those of file names and Revit's
        /// reserved ones). The hosted and the not hosted variant of a family are cleaned alike.
        /// </summary>
        public static string RemoveForbiddenCharactersFamilyNamePart(this string familyNamePart, bool hosted)
        {
            char[] forbidden = Path.GetInvalidFileNameChars().Concat("\\:{}[]|;<>?`~".ToCharArray()).ToArray();
            return new string(familyNamePart.Where(c => !forbidden.Contains(c)).ToArray());
        }
    }
}
