/*
 * Wraps each nonzero value of the EOutputLanguage enum in a shared object that gives its code, the
 * two parts of that code, a resource-backed description and fallback languages. Languages builds
 * the list once on first access, and FromCode, FromOutputLanguage and both substitute lookups
 * search that list, so they hand out the same instances. Codes come from the enum names with '_'
 * replaced by '-'. Equality and hashing use only the wrapped enum value, so two wrappers of one
 * language compare equal.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Melvemex.Shared.ALTL.General
{
        /// <summary>
        /// The debugger display reads Description, which fetches a resource text each time.
        /// </summary>
        [DebuggerDisplay("{Code}, {Description}")]
        public class OutputLanguage
        {
                /// <summary>
                /// Minor falls back to a related language, NL_BE to NL_NL or FR_BE to FR_FR; Major
                /// falls back to EN_EN.
                /// </summary>
                public enum ESubstituteLanguage
                {
                        Minor = 1,
                        Major
                }

                /// <summary>
                /// Shared cache filled on the first read of Languages and not rebuilt afterwards.
                /// </summary>
                private static List<OutputLanguage> languages;

                /// <summary>
                /// Built from the enum name on first read and kept for later reads.
                /// </summary>
                private string code;

                private readonly Melvemex.LanguageSystem.EOutputLanguage outputLanguage;

                /// <summary>
                /// Private, so new instances are made only while Languages fills its list.
                /// </summary>
                private OutputLanguage(Melvemex.LanguageSystem.EOutputLanguage language)
                {
                        outputLanguage = language;
                }

                public string Code
                {
                        get
                        {
                                if (code == null)
                                {
                                        // EN_EN becomes "EN-EN"; FromCode compares against this
                                        // exact text.
                                        code = EOutputLanguage.ToString().Replace('_', '-');
                                }
                                return code;
                        }
                }

                public string Description
                {
                        get
                        {
                                return ResourceTexts.GetText(LanguageCodeForDescription);
                        }
                }

                public Melvemex.LanguageSystem.EOutputLanguage EOutputLanguage => outputLanguage;

                /// <summary>
                /// Text before the first '-', e.g. "NL" for "NL-BE".
                /// </summary>
                public string FirstCode => Code.Split(new char[]
                {
                        '-'
                })[0];

                /// <summary>
                /// Resource id passed to ResourceTexts.GetText for Description: each language
                /// listed below has its own id, while zero and any value not listed give -1.
                /// </summary>
                private int LanguageCodeForDescription
                {
                        get
                        {
                                var language = EOutputLanguage;
                                if (language == 0)
                                {
                                        return -1;
                                }
                                if (language != Melvemex.LanguageSystem.EOutputLanguage.EN_EN)
                                {
                                        if (language != Melvemex.LanguageSystem.EOutputLanguage.NL_NL)
                                        {
                                                if (language != Melvemex.LanguageSystem.EOutputLanguage.NL_BE)
                                                {
                                                        if (language != Melvemex.LanguageSystem.EOutputLanguage.FR_FR)
                                                        {
                                                                if (language != Melvemex.LanguageSystem.EOutputLanguage.FR_BE)
                                                                {
                                                                        if (language != Melvemex.LanguageSystem.EOutputLanguage.RO_RO)
                                                                        {
                                                                                if (language != Melvemex.LanguageSystem.EOutputLanguage.DE_DE)
                                                                                {
                                                                                        if (language != Melvemex.LanguageSystem.EOutputLanguage.IT_IT)
                                                                                        {
                                                                                                if (language != Melvemex.LanguageSystem.EOutputLanguage.ES_ES)
                                                                                                {
                                                                                                        return -1;
                                                                                                }
                                                                                                return 1095500381;
                                                                                        }
                                                                                        return 1095500384;
                                                                                }
                                                                                return 1095500379;
                                                                        }
                                                                        return 1095500387;
                                                                }
                                                                return 1095500382;
                                                        }
                                                        return 1095500383;
                                                }
                                                return 1095500385;
                                        }
                                        return 1095500386;
                                }
                                return 1095500380;
                        }
                }

                public static List<OutputLanguage> Languages
                {
                        get
                        {
                                if (languages == null)
                                {
                                        // Enum.GetValues returns the values sorted by their
                                        // unsigned magnitude; zero is left out, so each entry
                                        // wraps a real language.
                                        languages = (from item in (from Melvemex.LanguageSystem.EOutputLanguage item in Enum.GetValues(typeof(Melvemex.LanguageSystem.EOutputLanguage))
                                                                   where item != 0
                                                                   select item)
                                                     select new OutputLanguage(item)).ToList();
                                }
                                return languages;
                        }
                }

                /// <summary>
                /// Text after the first '-', e.g. "BE" for "NL-BE"; it needs a code that contains
                /// '-', since the split otherwise has no second element.
                /// </summary>
                public string SecondCode => Code.Split(new char[]
                {
                        '-'
                })[1];

                /// <summary>
                /// Equal when the other object wraps the same enum value; any other type, or null,
                /// gives false.
                /// </summary>
                public override bool Equals(object obj)
                {
                        return obj is OutputLanguage && IsOutputLanguage(((OutputLanguage)obj).EOutputLanguage);
                }

                /// <summary>
                /// Ordinal match, so case counts: "NL-BE" finds the NL_BE entry while "nl-be"
                /// returns null, as does any unknown code.
                /// </summary>
                public static OutputLanguage FromCode(string code)
                {
                        return (from item in Languages
                                where item.Code.Equals(code, StringComparison.Ordinal)
                                select item).FirstOrDefault();
                }

                /// <summary>
                /// Returns null for zero, since Languages leaves that value out.
                /// </summary>
                public static OutputLanguage FromOutputLanguage(Melvemex.LanguageSystem.EOutputLanguage language)
                {
                        return (from item in Languages
                                where item.IsOutputLanguage(language)
                                select item).FirstOrDefault();
                }

                /// <summary>
                /// Hashes the enum value, matching Equals, so wrappers can serve as dictionary
                /// keys.
                /// </summary>
                public override int GetHashCode()
                {
                        return EOutputLanguage.GetHashCode();
                }

                /// <summary>
                /// Dispatches on the kind of substitute; any value other than Minor or Major
                /// returns null.
                /// </summary>
                public OutputLanguage GetSubstitute(ESubstituteLanguage substituteLanguage)
                {
                        OutputLanguage result = null;
                        if (substituteLanguage != ESubstituteLanguage.Minor)
                        {
                                if (substituteLanguage == ESubstituteLanguage.Major)
                                {
                                        result = GetMajorSubstitute();
                                }
                        }
                        else
                        {
                                result = GetMinorSubstitute();
                        }
                        return result;
                }

                public bool IsOutputLanguage(Melvemex.LanguageSystem.EOutputLanguage language)
                {
                        return EOutputLanguage == language;
                }

                /// <summary>
                /// Every language except EN_EN falls back to EN_EN; EN_EN itself keeps Undefinded.
                /// </summary>
                private OutputLanguage GetMajorSubstitute()
                {
                        OutputLanguage result = null;
                        var substitute = Melvemex.LanguageSystem.EOutputLanguage.Undefinded;
                        Melvemex.LanguageSystem.EOutputLanguage current = EOutputLanguage;
                        if (current == Melvemex.LanguageSystem.EOutputLanguage.EN_EN)
                        {
                                substitute = Melvemex.LanguageSystem.EOutputLanguage.Undefinded;
                        }
                        else
                        {
                                substitute = Melvemex.LanguageSystem.EOutputLanguage.EN_EN;
                        }
                        // The lookup is skipped only when the chosen value is zero, the value
                        // Languages leaves out.
                        if (substitute != 0)
                        {
                                result = FromOutputLanguage(substitute);
                        }
                        return result;
                }

                /// <summary>
                /// Only NL_BE and FR_BE have a minor substitute, NL_NL and FR_FR; every other
                /// language keeps Undefinded and reaches the same zero check as in
                /// GetMajorSubstitute.
                /// </summary>
                private OutputLanguage GetMinorSubstitute()
                {
                        OutputLanguage result = null;
                        var substitute = Melvemex.LanguageSystem.EOutputLanguage.Undefinded;
                        var current = EOutputLanguage;
                        if (current != Melvemex.LanguageSystem.EOutputLanguage.NL_BE)
                        {
                                if (current == Melvemex.LanguageSystem.EOutputLanguage.FR_BE)
                                {
                                        substitute = Melvemex.LanguageSystem.EOutputLanguage.FR_FR;
                                }
                        }
                        else
                        {
                                substitute = Melvemex.LanguageSystem.EOutputLanguage.NL_NL;
                        }
                        if (substitute != 0)
                        {
                                result = FromOutputLanguage(substitute);
                        }
                        return result;
                }

        }
}
