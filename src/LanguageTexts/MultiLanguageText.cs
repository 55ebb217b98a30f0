using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using CBLGLOBMCLAJFHCNAPKHBMCEEOIOCCPMDIPE.CALVARA.CJFDFIANMDEFBLMOKPJDDAGAMAICBNOOBFIP;
using CBLGLOBMCLAJFHCNAPKHBMCEEOIOCCPMDIPE.CALVARA.GNLJGPCCBHABOPODHDIIFDFJDIFCNJNMGBOA;
using LanguageRecordEntry = Melvemex.Shared.ModelEnvironment.LanguageMetaData.LanguageRecordEntry;
using Language = Melvemex.Shared.General.LanguageSystem.NEIDHELBDCBLNAMPOOJKGGKPKCNBDHGLOHIPO;
using System.Text.RegularExpressions;

namespace LanguageTexts {
#nullable enable
    /// <summary>
    /// Wraps a text that holds a language key or a default value,
    /// followed by user values for several output languages.
    /// </summary>
    [DebuggerDisplay("{" + nameof(StrKeyText) + "}, {" + nameof(LanguageKey) + "}, {" + nameof(DefaultValue) + "}")]
    public class MultiLanguageText {
        private static Regex? _regexLanguageCode;

        /// <summary>
        /// Language keys suposed to the start with 3 letters.
        /// </summary>
        private static Regex? _regexLanguageKey;
        private string[]? _keyTextSplitted;
        private EGeneralPartType? _generalPartType;

        /// <summary>
        /// A one-element tuple caches the lookup result, so a lookup that found no record is still
        /// remembered and not repeated.
        /// </summary>
        private Tuple<LanguageRecordEntry?>? _languageRecord;
        private List<LanguageUserValue>? _userValues;
        private string? _defaultValue;
        private string? _generalPart;
        private string? _languageKey;
        private EUserValuesCorrectness _userValuesCorrectness;
        private string _strKeyText;
        
        #region Initialising
        public MultiLanguageText(string keyText) {
            _userValuesCorrectness = EUserValuesCorrectness.Unknown;
            _strKeyText = string.Empty;
            StrKeyText = keyText ?? string.Empty;
            SplitKeyText();
        }

        /// <summary>
        /// The StrKeyText value sliced into pieces.
        /// </summary>
        protected string[] ArrKeyTextSplitted {
            get { 
                if (_keyTextSplitted == null) {
                    SplitKeyText();
                }
                return _keyTextSplitted!; 
            }
        }
        
        /// <summary>
        /// The default value / string representation of the StrKeyText value.
        /// </summary>
        public string DefaultValue {
            get {
                _defaultValue ??= GeneralPartType == EGeneralPartType.DefaultValue ? GeneralPart : string.Empty;
                return _defaultValue;
            }
        }

        /// <summary>
        /// The first element of ArrKeyTextSplitted.
        /// </summary>
        protected string GeneralPart {
            get {
                _generalPart ??= ArrKeyTextSplitted[0];
                return _generalPart;
            }
        }
        
        /// <summary>
        /// Interpretation of the GeneralPart.
        /// </summary>
        public EGeneralPartType GeneralPartType {
            get {
                // Order matters: an empty general part is Nothing before any lookup; a text that
                // matches the key pattern but finds no record counts as a default value.
                _generalPartType ??= GeneralPart == string.Empty ? EGeneralPartType.Nothing : LanguageRecord != null ? EGeneralPartType.LanguageKey : EGeneralPartType.DefaultValue;
                return _generalPartType!.Value;
            }
        }

        public string LanguageKey {
            get {
                _languageKey ??= GeneralPartType == EGeneralPartType.LanguageKey ? GeneralPart : string.Empty;
                return _languageKey;
            }
        }

        private LanguageRecordEntry? LanguageRecord {
            get {
                if (_languageRecord == null) {
                    LanguageRecordEntry? languageRecord = null;
                    // The record lookup runs only for text starting with three letters followed by
                    // the separator character, so plain default values never reach it.
                    if (RegexLanguageKey.IsMatch(GeneralPart)) {
                        languageRecord = Melvemex.Shared.ModelEnvironment.LanguageMetaData.LanguageRecords.Instance.GetEntry(GeneralPart);
                    }
                    _languageRecord = new Tuple<LanguageRecordEntry?>(languageRecord);
                }
                return _languageRecord.Item1;
            }
        }

        public List<LanguageUserValue> LstUserValues {
            get {
                if (_userValues == null) {
                    // Parsing also sets the correctness field, so reading this list first means
                    // UserValuesCorrectness needs no separate parse.
                    _userValues = ParseUserValues(out this._userValuesCorrectness);
                }
                return _userValues!;
            }
        }
        
        /// <summary>
        /// Regex to check, if the text starts with a 2 digit language code and a separation marker.
        /// </summary>
        protected static Regex RegexLanguageCode => _regexLanguageCode ??= new Regex(@"^[0-9]{2}\u20AC", RegexOptions.Compiled);

        protected static Regex RegexLanguageKey => _regexLanguageKey ??= new Regex(@"^[a-zA-Z]{3}\u2102", RegexOptions.Compiled);

        #endregion

        #region PublicFunctions

        public string StrKeyText { get => this._strKeyText; private set => this._strKeyText = value; }
        public EUserValuesCorrectness UserValuesCorrectness {
            get {
                if (_userValuesCorrectness == EUserValuesCorrectness.Unknown) {
                    // Force processing & setting of EUserValuesCorrectness.
                    _userValues = ParseUserValues(out this._userValuesCorrectness);
                }
                return _userValuesCorrectness;
            }
        }

        /// <summary>
        /// Base function to read the string visualization.
        /// The substitution is included, if no user text is found for the outputLanguage, but one for the substitution languages (minor or major)
        /// </summary>
        /// <param name="outputLanguage">Language in which the text has to be returned.</param>
        /// <param name="fallBack">Activate the fallback to the major substitution language, if no text was found for (user-)major substitution language.</param>
        /// <returns></returns>
        public string GetText(Language outputLanguage, Melvemex.Shared.General.LanguageSystem.FallBack fallBack) {
            if (string.IsNullOrEmpty(this.StrKeyText)) {
                return string.Empty;
            }
            string? str = null;
            // With a broken structure the whole stored text is returned as is, and none of the
            // language lookups below run.
            if (this.UserValuesCorrectness == EUserValuesCorrectness.Incorrect) {
                // User has destroyed the structure
                // Return the raw, but potentially useful text
                str = StrKeyText;
            }
            // Go over minor
            str ??= FindTextWithSubstitution(outputLanguage, Language.ESubstituteLanguage.Minor);
            
            // Write a DefaultValue since no other (and DefaultValue is the existing fallback)
            if (str == null && GeneralPartType == EGeneralPartType.DefaultValue) {
                str = DefaultValue;
            }

            // The minor search has already run with the requested language, so only the major
            // chain, the first user value and the standard text are left.
            if (fallBack == Melvemex.Shared.General.LanguageSystem.FallBack.Yes && outputLanguage != null) {
                // Nothing found in or no texts at all for user desired outputlanguage
                // Set language to the Major substitution one
                outputLanguage = outputLanguage.CNFAMGMNKPIJJINHBDIMGAIANNFAABBGNOCA(Language.ESubstituteLanguage.Major);
                // Go over major
                str ??= FindTextWithSubstitution(outputLanguage, Language.ESubstituteLanguage.Major);
                // Go over any language in the default language stack
                if (str == null && this.LstUserValues.Count > 0) {
                    str = this.LstUserValues[0].UserValue;
                }
                // Finally try to get the standard value as called fallback
                if (str == null && GeneralPartType == EGeneralPartType.LanguageKey) {
                    // Calling with the ! operator is valid because the LanguageKey type is set
                    // only when the record was found.
                    var tmp = this.LanguageRecord!.GetStandardText();
                    if (!string.IsNullOrEmpty(tmp)) {
                        str = tmp;
                    }
                }
            }
            return str ?? string.Empty;
        }
        /// <summary>
        /// This function only returns the values of exactly the specified language, without substitution.
        /// </summary>
        /// <param name="language">Language</param>
        /// <returns></returns>
        internal string? GetExactText(Language language) {
            string? str = null;
            LanguageUserValue? discordanceOrDepiction = FindUserValue(language);

            if (discordanceOrDepiction != null) {
                str = discordanceOrDepiction.UserValue;
            } else if (this.GeneralPartType == EGeneralPartType.LanguageKey) {
                // A stored user value for the language takes priority over the record text; an
                // empty record text counts as not found.
                var tmp = this.LanguageRecord!.GetText(language);
                if (!string.IsNullOrEmpty(tmp)) {
                    str = tmp;
                }
            }
            return str;
        }


        #endregion

        #region Private

        /// <summary>
        /// This function only returns the values of exactly the specified language, without substitution.
        /// </summary>
        /// <param name="language">Language</param>
        /// <returns></returns>
        private LanguageUserValue? FindUserValue(Language language)
        {
            return LstUserValues.FirstOrDefault(item => item.OutputLanguage.Equals(language));
        }

        /// <summary>
        /// Returns the text of the specified language or, if there is none, of its substitution languages.
        /// </summary>
        /// <param name="language">Language</param>
        /// <param name="substituteLanguage">Substitution language of minor or major to look for</param>
        /// <returns></returns>
        private string? FindTextWithSubstitution(Language? language, Language.ESubstituteLanguage substituteLanguage) {
            string? str = null;
            // The lookup walks from the given language to its substitute until a text is found or
            // no substitute is left.
            while(language != null) {
                str = this.GetExactText(language);
                if (str != null) {
                    break;
                }
                language = language.CNFAMGMNKPIJJINHBDIMGAIANNFAABBGNOCA(substituteLanguage);
            }
            return str ?? null;
        }
        /// <summary>
        /// Call to split the OutputLanguages, its corresponding UserValue and additional, possible appended text.
        /// </summary>
        /// <param name="correctness">
        /// Correctness of texture/structure of the supplied needed split StrKeyText.
        /// </param>
        /// <returns></returns>
        private List<LanguageUserValue> ParseUserValues(out EUserValuesCorrectness correctness) {
            // Only the length of the separator is needed here; every entry must begin with the
            // separator, a five-character code and a second separator.
            int separatorLength = @"¶ãßÔäõØ".Length;
            int codeLength = 5;
            var userValues = new List<LanguageUserValue>();
            correctness = EUserValuesCorrectness.Correct;

            // Index 1 is either empty or starts at the first separator, so an empty rest yields no
            // user values and stays Correct.
            var rest = this.ArrKeyTextSplitted[1];
            while(string.IsNullOrEmpty(rest) == false) {
                // Any text that does not begin at a separator marks the whole structure Incorrect;
                // entries parsed so far are still returned.
                if (rest.IndexOf(@"¶ãßÔäõØ") != 0) {
                    correctness = EUserValuesCorrectness.Incorrect;
                    return userValues;
                }
                var afterSeparator = rest.Substring(separatorLength); // Remove ¶ãßÔäõØ
                // Fewer than five characters after a separator cannot hold a language code, for
                // example a rest that is cut off after the separator.
                if (afterSeparator.Length < codeLength) {
                    correctness = EUserValuesCorrectness.Incorrect;
                    return userValues;
                }
                // A code that resolves to no language ends parsing as Incorrect rather than
                // skipping the entry.
                var language = Language.CNKCFNNEKODNLKCCGMLMIBADHICCCGPGGOMD(afterSeparator.Substring(0, codeLength));
                if (language == null) {
                    correctness = EUserValuesCorrectness.Incorrect;
                    return userValues;
                }
                var afterCode = afterSeparator.Substring(codeLength);
                if (afterCode.IndexOf(@"¶ãßÔäõØ") != 0) { // Always at least the terminating separator should be there
                    correctness = EUserValuesCorrectness.Incorrect;
                    return userValues;
                }
                // The value runs up to the next separator, which begins the next entry; with no
                // further separator the value is the rest of the text, and an empty value is still
                // added.
                var valuePart = afterCode.Substring(separatorLength); // Remove ¶ãßÔäõØ
                var strValue = string.Empty;
                var next = string.Empty;
                if (string.IsNullOrEmpty(valuePart) == false) {
                    Int32 idx = valuePart.IndexOf(@"¶ãßÔäõØ");
                    if (idx >= 0) {
                        strValue = valuePart.Substring(0, idx); // Up to the next ¶ãßÔäõØ
                        // The separator is kept in next so the loop sees it at index 0 and accepts
                        // it.
                        next = valuePart.Substring(idx); // Remaining structure, at least the ¶ãßÔäõØ
                    } else {
                        strValue = valuePart; // Whole
                    }
                }
                userValues.Add(new LanguageUserValue(language, strValue));
                rest = next; // token ¶ãßÔäõØ Separator
            }
            return userValues;
        }

        /// <summary>
        /// Leading whitespace is trimmed and an all-whitespace text becomes empty before splitting;
        /// the array always has two elements, so index 0 and 1 can be read without a length check.
        /// </summary>
        private void SplitKeyText() {
            if (string.IsNullOrWhiteSpace(StrKeyText)) {
                StrKeyText = string.Empty;
            } else {
                StrKeyText = StrKeyText.TrimStart();
            }
            this._keyTextSplitted = new string[] { string.Empty, string.Empty };
            if (!string.IsNullOrEmpty(StrKeyText)) {
                // And the rest of the string
                var idx = this.StrKeyText.IndexOf(@"¶ãßÔäõØ");
                if (idx >= 0) {
                    // Everything before the first separator is the general part; with no separator
                    // the whole text is the general part and the user part stays empty.
                    _keyTextSplitted[0] = StrKeyText.Substring(0, idx); // To the end or before ¶ãßÔäõØ
                    _keyTextSplitted[1] = this.StrKeyText.Substring(idx);  // From ¶ãßÔäõØ to the end
                } else {
                    _keyTextSplitted[0] = StrKeyText;
                }
            }
        }
        #endregion

        #region Definition
        public enum EGeneralPartType {
            Nothing = 1,

            /// <summary>
            /// The inital characters are indicating that this StrKeyText string is supposed to be a *Key*.
            /// So the leading 3 chars represent a language key. (This also applies if there is text afterwards)
            /// </summary>
            LanguageKey,

            /// <summary>
            /// No language key, so this string is designed as DefaultValue.
            /// </summary>
            DefaultValue,
        }
        public enum EUserValuesCorrectness {
            Correct = 1,
            Incorrect,

            /// <summary>
            /// Not tested yet.
            /// </summary>
            Unknown,
        }
        #endregion
    }
#nullable disable
}
