/*
 * Resolves localized texts by numeric key id or by key text, and writes key texts, by passing each
 * lookup and write to the shared LanguageSynchronisation instance. Methods without a culture
 * argument use LanguageCurrent, which falls back to the language taken from the thread culture
 * when the constructor ran. Lookups come in three shapes. Bool methods clear and fill an error
 * string and leave the output untouched on failure. Most string methods return an empty text on
 * failure. Merge methods also pass up to five values, or a params array, into the text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using LanguageSystem = Melvemex.Shared.General.LanguageSystem;
using LanguageSynchronisation = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.LanguageTextManager;

namespace SwiRaC
{
    /// <summary>
    /// Exposed to COM with a fixed class id; with ClassInterfaceType.None no class interface is
    /// generated, so COM clients reach the members only through ILanguageProvider, and changing the
    /// Guid gives the class a new COM identity.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("2CD909A0-890B-4e01-ADA3-29B50BF4B0AD")]
    public class LanguageProvider : ILanguageProvider
    {
        #region fields

        /// <summary>
        /// Language chosen through LanguageCurrent, stored already normalized; null or empty means
        /// no choice is made and the session language applies.
        /// </summary>
        private string languageCurrent;

        /// <summary>
        /// Computed once from the culture of the constructing thread, so culture changes after
        /// construction are not seen.
        /// </summary>
        private readonly string languageCurrentSession;

        /// <summary>
        /// Error text shared by the current-language overloads. The bool and merge paths clear it
        /// on every call, while the string-returning lookups that catch directly only overwrite it
        /// on failure, so after one of those succeeds it may still hold an older message.
        /// </summary>
        private string lastErrorMessage;
        #endregion


        #region constructor

        public LanguageProvider()
        {
            // Runs before any field is set, so if it throws no instance is created.
            AssemblyGuard.Instance.Verify();
            lastErrorMessage = string.Empty;
            // An invariant culture has an empty name, which normalizes to "EN"; a name like
            // "de-AT" becomes "DE-AT" if supported, else "DE-DE" if supported, else "EN".
            languageCurrentSession = NormalizeLanguage(CultureInfo.CurrentCulture.Name);
        }

        #endregion


        #region Members of ILanguageProvider

        public string KeyTextSeparator
        {
            get { return LanguageSynchronisation.Instance.KeyTextSeparator; }
        }

        public string LanguageCurrent
        {
            get
            {
                return string.IsNullOrEmpty(languageCurrent) ? languageCurrentSession : languageCurrent;
            }

            set
            {
                // The comparison is against the stored normalized value, so a raw value such as
                // "de-de" is still normalized each time; a null or empty value is stored as is,
                // so the session language is used again.
                if (value == languageCurrent) return;
                // Normalization can replace the value, so reading back may differ from what was
                // set: "fr-BE" reads back as "FR-BE", "FR-FR" or "EN", depending on which is
                // supported.
                languageCurrent = string.IsNullOrEmpty(value) ? value : NormalizeLanguage(value);
            }
        }

        public string LastErrorMessage
        {
            get { return lastErrorMessage; }

            set { lastErrorMessage = value; }
        }

        /// <summary>
        /// Looks up keyId in the current language with fallback enabled; text is assigned only on
        /// success, so on failure it keeps the caller's value and LastErrorMessage holds the
        /// exception message.
        /// </summary>
        public bool LanguageText(int keyId, ref string text)
        {
            return LanguageTextCor(LanguageCurrent, keyId, true, ref text, ref lastErrorMessage);
        }

        public bool LanguageText(int keyId, bool f_enableFallBack, ref string text)
        {
            return LanguageTextCor(LanguageCurrent, keyId, f_enableFallBack, ref text, ref lastErrorMessage);
        }

        /// <summary>
        /// Same flow as the key-id overloads, but the key is addressed by its text.
        /// </summary>
        public bool LanguageSync(string keyText, ref string text)
        {
            return LanguageKeyTextCor(LanguageCurrent, keyText, true, ref text, ref lastErrorMessage);
        }

        public bool LanguageSync(string keyText, bool f_enableFallBack, ref string text)
        {
            return LanguageKeyTextCor(LanguageCurrent, keyText, f_enableFallBack, ref text, ref lastErrorMessage);
        }

        public bool LanguageTextCor(string culture, int keyId, ref string text, ref string errorMessage)
        {
            return LanguageTextCor(culture, keyId, true, ref text, ref errorMessage);
        }

        /// <summary>
        /// Core key-id lookup. errorMessage is cleared first, so true is never returned alongside a
        /// stale message, and the bool is mapped to FallBack.Yes or FallBack.No. If GetText throws,
        /// text is never assigned, so the caller's value survives and false is returned with the
        /// exception message.
        /// </summary>
        public bool LanguageTextCor(string culture, int keyId, bool f_enableFallBack, ref string text, ref string errorMessage)
        {
            errorMessage = string.Empty;
            bool result = false;
            try
            {
                text = LanguageSynchronisation.Instance.GetText(keyId, culture, f_enableFallBack ? LanguageSystem.FallBack.Yes : LanguageSystem.FallBack.No);
                result = true;
            }
            catch (Exception ex) { errorMessage = ex.Message; }
            return result;
        }

        public bool LanguageKeyTextCor(string culture, string keyText, ref string text, ref string errorMessage)
        {
            return LanguageKeyTextCor(culture, keyText, true, ref text, ref errorMessage);
        }

        /// <summary>
        /// Key-text counterpart of the core key-id lookup, with the same clearing, fallback mapping
        /// and failure behaviour.
        /// </summary>
        public bool LanguageKeyTextCor(string culture, string keyText, bool f_enableFallBack, ref string text, ref string errorMessage)
        {
            errorMessage = string.Empty;
            bool result = false;
            try
            {
                text = LanguageSynchronisation.Instance.GetText(keyText, culture, f_enableFallBack ? LanguageSystem.FallBack.Yes : LanguageSystem.FallBack.No);
                result = true;
            }
            catch (Exception ex) { errorMessage = ex.Message; }
            return result;
        }

        /// <summary>
        /// Writes text under keyText for the given culture; any problem is reported by the callee
        /// through errorMessage, and unlike the lookups no exception is caught here.
        /// </summary>
        public void SetLanguageKeysSync(string culture, string keyText, string text, ref string errorMessage)
        {
            LanguageSynchronisation.Instance.SetLanguageKeysSync(culture, keyText, text, ref errorMessage);
        }

        /// <summary>
        /// Same write, with the fallback mode passed on unchanged.
        /// </summary>
        public void SetLanguageKeyValues(string culture, string keyText, string text, ref string errorMessage, LanguageSystem.FallBack fallBack)
        {
            LanguageSynchronisation.Instance.SetLanguageKeyValues(culture, keyText, text, ref errorMessage, fallBack);
        }

        /// <summary>
        /// Writes into the current language; errors go to the caller's errorMessage, not to
        /// lastErrorMessage.
        /// </summary>
        public void LanguageKeyText(string keyText, string text, ref string errorMessage)
        {
            SetLanguageKeysSync(LanguageCurrent, keyText, text, ref errorMessage);
        }

        /// <summary>
        /// Fills mergedString with the text for keyId in the current language, merged with up to
        /// five values, with fallback enabled.
        /// </summary>
        public bool MergeLanguageText(ref string mergedString, int keyId, object mergeValue1, object mergeValue2, object mergeValue3, object mergeValue4, object mergeValue5)
        {
            return LanguageTextCombineProperties(LanguageCurrent, ref mergedString, keyId, true, mergeValue1, mergeValue2, mergeValue3, mergeValue4, mergeValue5, ref lastErrorMessage);
        }

        public bool MergeLanguageText(ref string mergedString, int keyId, bool f_enableFallBack, object mergeValue1, object mergeValue2, object mergeValue3, object mergeValue4, object mergeValue5)
        {
            return LanguageTextCombineProperties(LanguageCurrent, ref mergedString, keyId, f_enableFallBack, mergeValue1, mergeValue2, mergeValue3, mergeValue4, mergeValue5, ref lastErrorMessage);
        }

        public bool LanguageTextCombineProperties(string culture, ref string mergedString, int keyId, object mergeValue1, object mergeValue2, object mergeValue3, object mergeValue4, object mergeValue5, ref string errorMessage)
        {
            return LanguageTextCombineProperties(culture, ref mergedString, keyId, true, mergeValue1, mergeValue2, mergeValue3, mergeValue4, mergeValue5, ref errorMessage);
        }

        /// <summary>
        /// Core five-value merge: clears errorMessage, maps the bool to a FallBack value, and when
        /// GetText throws leaves mergedString unchanged and returns false.
        /// </summary>
        public bool LanguageTextCombineProperties(string culture, ref string mergedString, int keyID, bool f_enableFallBack, object mergeValue1, object mergeValue2, object mergeValue3, object mergeValue4, object mergeValue5, ref string errorMessage)
        {
            errorMessage = string.Empty;
            bool result = false;
            try
            {
                mergedString = LanguageSynchronisation.Instance.GetText(keyID, culture, f_enableFallBack ? LanguageSystem.FallBack.Yes : LanguageSystem.FallBack.No, mergeValue1, mergeValue2, mergeValue3, mergeValue4, mergeValue5);
                result = true;
            }
            catch (Exception ex) { errorMessage = ex.Message; }
            return result;
        }

        public int LanguageKey(string keyText)
        {
            return LanguageSynchronisation.Instance.LanguageKey(keyText);
        }

        /// <summary>
        /// Params form of the merge; fallback is always enabled here, and the array is passed on as
        /// given.
        /// </summary>
        public bool LanguageTextCombineProperties(string culture, ref string mergedString, int keyID, ref string errorMessage, params object[] parameters)
        {
            errorMessage = string.Empty;
            bool result = false;
            try
            {
                mergedString = LanguageSynchronisation.Instance.GetText(keyID, culture, LanguageSystem.FallBack.Yes, parameters);
                result = true;
            }
            catch (Exception ex) { errorMessage = ex.Message; }
            return result;
        }

        /// <summary>
        /// Like the five-value merge above, but takes the FallBack value directly instead of a
        /// bool.
        /// </summary>
        public bool LanguageTextCombineFallBack(string culture, ref string mergedString, int keyID, LanguageSystem.FallBack f_enableFallBack, object mergeValue1, object mergeValue2, object mergeValue3, object mergeValue4, object mergeValue5, ref string errorMessage)
        {
            errorMessage = string.Empty;
            bool result = false;
            try
            {
                mergedString = LanguageSynchronisation.Instance.GetText(keyID, culture, f_enableFallBack, mergeValue1, mergeValue2, mergeValue3, mergeValue4, mergeValue5);
                result = true;
            }
            catch (Exception ex) { errorMessage = ex.Message; }
            return result;
        }

        /// <summary>
        /// Params form that takes the FallBack value directly.
        /// </summary>
        public bool LanguageTextCombineFallBack(string culture, ref string mergedString, int keyId, LanguageSystem.FallBack f_enableFallBack, ref string errorMessage, params object[] parameters)
        {
            errorMessage = string.Empty;
            bool result = false;
            try
            {
                mergedString = LanguageSynchronisation.Instance.GetText(keyId, culture, f_enableFallBack, parameters);
                result = true;
            }
            catch (Exception ex) { errorMessage = ex.Message; }
            return result;
        }

        public string CSFValue(string key)
        {
            return LanguageSynchronisation.Instance.CSFValue(key);
        }

        public int InitialLanguageKeyValue(string key)
        {
            return LanguageSynchronisation.Instance.InitialLanguageKeyValue(key);
        }

        public bool TextKeyId(string keyText, ref int keyId)
        {
            return LanguageSynchronisation.Instance.TextKeyId(keyText, ref keyId);
        }

        /// <summary>
        /// Returns the text with fallback, or an empty string when the lookup throws, with the
        /// message in lastErrorMessage.
        /// </summary>
        public string LanguageTextId(int keyId)
        {
            return LanguageTextCorByFallBack(LanguageCurrent, keyId, LanguageSystem.FallBack.Yes);
        }

        /// <summary>
        /// Goes through the clearing merge path, so LastErrorMessage is empty after success; the
        /// result is an empty string on failure.
        /// </summary>
        public string LanguageTextId(int keyId, params object[] parameters)
        {
            string str = string.Empty;
            return LanguageTextCombineProperties(LanguageCurrent, ref str, keyId, ref lastErrorMessage, parameters) ? str : string.Empty;
        }

        /// <summary>
        /// The one- to five-value overloads share this pattern: unused slots are passed as null,
        /// fallback is enabled, and the merged text is returned, or an empty string on failure.
        /// </summary>
        public string LanguageTextId(int keyId, object value1)
        {
            string str = string.Empty;
            return LanguageTextCombineFallBack(LanguageCurrent, ref str, keyId, LanguageSystem.FallBack.Yes, value1, null, null, null, null, ref lastErrorMessage) ? str : string.Empty;
        }

        public string LanguageTextId(int keyId, object value1, object value2)
        {
            string str = string.Empty;
            return LanguageTextCombineFallBack(LanguageCurrent, ref str, keyId, LanguageSystem.FallBack.Yes, value1, value2, null, null, null, ref lastErrorMessage) ? str : string.Empty;
        }

        public string LanguageTextId(int keyId, object value1, object value2, object value3)
        {
            string str = string.Empty;
            return LanguageTextCombineFallBack(LanguageCurrent, ref str, keyId, LanguageSystem.FallBack.Yes, value1, value2, value3, null, null, ref lastErrorMessage) ? str : string.Empty;
        }

        public string LanguageTextId(int keyId, object value1, object value2, object value3, object value4)
        {
            string str = string.Empty;
            return LanguageTextCombineFallBack(LanguageCurrent, ref str, keyId, LanguageSystem.FallBack.Yes, value1, value2, value3, value4, null, ref lastErrorMessage) ? str : string.Empty;
        }

        public string LanguageTextId(int keyId, object value1, object value2, object value3, object value4, object value5)
        {
            string str = string.Empty;
            return LanguageTextCombineFallBack(LanguageCurrent, ref str, keyId, LanguageSystem.FallBack.Yes, value1, value2, value3, value4, value5, ref lastErrorMessage) ? str : string.Empty;
        }

        /// <summary>
        /// str starts as null, so unlike LanguageTextId this returns null, not an empty string,
        /// when the lookup fails.
        /// </summary>
        public string LanguageSync(string keyText)
        {
            string str = null;
            LanguageSync(keyText, ref str);
            return str;
        }

        /// <summary>
        /// Returns an empty string when GetText throws; lastErrorMessage is written only on
        /// failure, so a successful call does not clear it.
        /// </summary>
        public string LanguageTextCor(string culture, int keyId)
        {
            string text = string.Empty;
            try
            {
                text = LanguageSynchronisation.Instance.GetText(keyId, culture, LanguageSystem.FallBack.Yes);
            }
            catch (Exception ex) { lastErrorMessage = ex.Message; }
            return text;
        }

        /// <summary>
        /// Same as the method above, but the caller chooses the fallback mode.
        /// </summary>
        public string LanguageTextCorByFallBack(string culture, int keyId, LanguageSystem.FallBack fallBack)
        {
            string text = string.Empty;
            try
            {
                text = LanguageSynchronisation.Instance.GetText(keyId, culture, fallBack);
            }
            catch (Exception ex) { lastErrorMessage = ex.Message; }
            return text;
        }

        /// <summary>
        /// Key-text form: empty string on failure, with lastErrorMessage written only then.
        /// </summary>
        public string LanguageKeyTextCor(string culture, string keyText)
        {
            string text = string.Empty;
            try
            {
                text = LanguageSynchronisation.Instance.GetText(keyText, culture, LanguageSystem.FallBack.Yes);
            }
            catch (Exception ex) { lastErrorMessage = ex.Message; }
            return text;
        }

        public string LanguageKeyTextCorByFallBack(string culture, string keyText, LanguageSystem.FallBack f_enableFallBack)
        {
            string text = string.Empty;
            try
            {
                text = LanguageSynchronisation.Instance.GetText(keyText, culture, f_enableFallBack);
            }
            catch (Exception ex) { lastErrorMessage = ex.Message; }
            return text;
        }

        /// <summary>
        /// Current-language form; on failure the result is empty and the message lands in
        /// lastErrorMessage.
        /// </summary>
        public string LanguageTextIdByFallBack(int keyId, LanguageSystem.FallBack fallBack)
        {
            return LanguageTextCorByFallBack(LanguageCurrent, keyId, fallBack);
        }

        /// <summary>
        /// Same null-padding pattern as the LanguageTextId overloads, but with the caller's
        /// fallback mode.
        /// </summary>
        public string LanguageTextIdByFallBack(int keyId, LanguageSystem.FallBack fallBack, object value1)
        {
            string str = string.Empty;
            return LanguageTextCombineFallBack(LanguageCurrent, ref str, keyId, fallBack, value1, null, null, null, null, ref lastErrorMessage) ? str : string.Empty;
        }

        public string LanguageTextIdByFallBack(int keyId, LanguageSystem.FallBack fallBack, object value1, object value2)
        {
            string str = string.Empty;
            return LanguageTextCombineFallBack(LanguageCurrent, ref str, keyId, fallBack, value1, value2, null, null, null, ref lastErrorMessage) ? str : string.Empty;
        }

        public string LanguageTextIdByFallBack(int keyId, LanguageSystem.FallBack fallBack, object value1, object value2, object value3)
        {
            string str = string.Empty;
            return LanguageTextCombineFallBack(LanguageCurrent, ref str, keyId, fallBack, value1, value2, value3, null, null, ref lastErrorMessage) ? str : string.Empty;
        }

        public string LanguageTextIdByFallBack(int keyId, LanguageSystem.FallBack fallBack, object value1, object value2, object value3, object value4)
        {
            string str = string.Empty;
            return LanguageTextCombineFallBack(LanguageCurrent, ref str, keyId, fallBack, value1, value2, value3, value4, null, ref lastErrorMessage) ? str : string.Empty;
        }

        public string LanguageTextIdByFallBack(int keyId, LanguageSystem.FallBack fallBack, object value1, object value2, object value3, object value4, object value5)
        {
            string str = string.Empty;
            return LanguageTextCombineFallBack(LanguageCurrent, ref str, keyId, fallBack, value1, value2, value3, value4, value5, ref lastErrorMessage) ? str : string.Empty;
        }

        #endregion

        #region member functions

        /// <summary>
        /// True when LanguageCultures knows the code, or when it is one of the four bare codes in
        /// the list. The code is uppercased first, so "de" and "DE" both match. Null or empty is
        /// never supported.
        /// </summary>
        protected bool IsLanguageSupported(string language)
        {
            if (string.IsNullOrEmpty(language)) return false;
            language = language.ToUpper();
            return
                LanguageCultures.Find(language) != null ||
                new List<string>() { "DE", "EL", "EN", "RO" }.Contains(language);
        }

        /// <summary>
        /// Uppercases the code and keeps it if supported; otherwise builds the "XX-XX" form from
        /// the first two characters; otherwise returns "EN". Example: "fr-CA" becomes "FR-CA"; if
        /// unsupported, "FR-FR" is tried; if that fails too, "EN". The argument must not be null,
        /// because ToUpper is called on it; the setter and constructor never pass null.
        /// </summary>
        protected string NormalizeLanguage(string language)
        {
            language = language.ToUpper();
            if (IsLanguageSupported(language)) return language;
            // Guards Substring(0, 2), so a one-character code goes straight to "EN".
            if (language.Length > 1)
            {
                string specificLanguage = language.Substring(0, 2) + "-" + language.Substring(0, 2);
                if (IsLanguageSupported(specificLanguage)) return specificLanguage;
            }
            return "EN";
        }

        #endregion
    }
}
