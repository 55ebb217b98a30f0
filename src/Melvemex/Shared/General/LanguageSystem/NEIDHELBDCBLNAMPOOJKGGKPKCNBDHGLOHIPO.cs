using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Melvemex.Shared.General.LanguageSystem
{
    /// <summary>
    /// An output language: a specific culture, coded by its name ("de-DE"), one instance per code.
    /// Its minor substitute is the main culture of its language (de-AT gives de-DE), its major
    /// substitute English (en-US); the main culture has no minor substitute, English no major one.
    /// </summary>
    public class NEIDHELBDCBLNAMPOOJKGGKPKCNBDHGLOHIPO
    {
        private static readonly Dictionary<string, NEIDHELBDCBLNAMPOOJKGGKPKCNBDHGLOHIPO> languages = new Dictionary<string, NEIDHELBDCBLNAMPOOJKGGKPKCNBDHGLOHIPO>();

        private NEIDHELBDCBLNAMPOOJKGGKPKCNBDHGLOHIPO(CultureInfo culture)
        {
            Culture = culture;
        }

        public enum ESubstituteLanguage
        {
            Minor,
            Major
        }

        public static IEnumerable<NEIDHELBDCBLNAMPOOJKGGKPKCNBDHGLOHIPO> Languages => CultureInfo.GetCultures(CultureTypes.SpecificCultures).Select(item => CNKCFNNEKODNLKCCGMLMIBADHICCCGPGGOMD(item.Name));

        public CultureInfo Culture { get; }

        public string Code => Culture.Name;

        /// <summary>
        /// The language of a code; null for a code that names no specific culture.
        /// </summary>
        public static NEIDHELBDCBLNAMPOOJKGGKPKCNBDHGLOHIPO CNKCFNNEKODNLKCCGMLMIBADHICCCGPGGOMD(string code)
        {
            CultureInfo culture = HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.LanguageCodes.ToCulture(code);
            if (culture == null || culture.IsNeutralCulture || culture.Equals(CultureInfo.InvariantCulture))
            {
                return null;
            }
            NEIDHELBDCBLNAMPOOJKGGKPKCNBDHGLOHIPO language;
            if (!languages.TryGetValue(culture.Name, out language))
            {
                language = new NEIDHELBDCBLNAMPOOJKGGKPKCNBDHGLOHIPO(culture);
                languages.Add(culture.Name, language);
            }
            return language;
        }

        public NEIDHELBDCBLNAMPOOJKGGKPKCNBDHGLOHIPO CNFAMGMNKPIJJINHBDIMGAIANNFAABBGNOCA(ESubstituteLanguage substituteLanguage)
        {
            CultureInfo substitute = CultureInfo.CreateSpecificCulture(substituteLanguage == ESubstituteLanguage.Minor ? Culture.TwoLetterISOLanguageName : "en");
            return substitute.Name == Code ? null : CNKCFNNEKODNLKCCGMLMIBADHICCCGPGGOMD(substitute.Name);
        }
    }
}
