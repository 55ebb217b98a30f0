using System;
using System.Globalization;
using System.Linq;

namespace SwiRaC
{
    /// <summary>
    /// The specific cultures (language and region, e.g. "DE-DE") a language may name.
    /// </summary>
    public static class LanguageCultures
    {
        public static CultureInfo Find(string name)
        {
            return CultureInfo.GetCultures(CultureTypes.SpecificCultures).FirstOrDefault(item => string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
