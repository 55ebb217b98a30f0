/*
 * Looks up display texts, by message number or by text key, in a language, and hands every lookup
 * to EncryptedDataFileManager.Instance. The current language is the code set through
 * LanguageCurrent, or, when none is set, the code derived from the thread's culture at
 * construction. The overloads without a language argument pass that code on to the overloads that
 * take one. Those check the code first: they throw ArgumentNullException for null or white space,
 * and ArgumentException when LanguageCodes.ToCulture finds no culture for its upper-case form. Try
 * forms report success only when the returned text is not null, empty or white space.
 */
using System;
using System.Globalization;
using FLIENBBNPFIDLEBNLDFCLFPPLLONJCDEKABF;

namespace HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO
{
    #region Class Public Resource Manager

    /// <summary>
    /// Keeps only the two language fields as state. Every text, key and message number lives in the
    /// shared EncryptedDataFileManager instance, so two instances of this class differ only in
    /// their current language.
    /// </summary>
    internal class BMOMGOJDPAOLKHFGEEPGNFEEDPPCDJOLNFFA : ILanguageTextProvider
    {
        #region Private Data Members

        /// <summary>
        /// Set once in the constructor from CultureInfo.CurrentCulture, so later culture changes on
        /// the thread do not affect it.
        /// </summary>
        private readonly string languageDefault;
        /// <summary>
        /// Null until LanguageCurrent is assigned. Assigning null or an empty string makes
        /// languageDefault current again.
        /// </summary>
        private string languageSelected;

        #endregion
        #region Private Texts

        /// <summary>
        /// Each of these text properties calls the lookup on every access and caches nothing. They
        /// are used as exception messages, or as parts of codes.
        /// </summary>
        private static string TEXT_LANGUAGE_CODE
        {
            get { return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(277358); }
        }

        private static string TEXT_LANGUAGE_CODE_INCORRECT
        {
            get { return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(277384); }
        }

        private static string TEXT_RESOURCENOTFOUND
        {
            get { return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(277460); }
        }

        private static string TEXT_NUMBER_OF_PARAMETERS_EXCLUDED
        {
            get { return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7324); }
        }

        /// <summary>
        /// Joins the two copies of a two-letter prefix in NormalizeLanguageCode.
        /// </summary>
        private static string TEXT_LANGUAGE_CODE_SEPARATOR
        {
            get { return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(20654); }
        }

        /// <summary>
        /// Read from AppSettings.Instance on each access. NormalizeLanguageCode returns it when no
        /// supported form of a code is found, and it is not itself checked with
        /// IsLanguageSupported.
        /// </summary>
        private static string TEXT_LANGUAGE_CODE_ENGLISH
        {
            get { return AppSettings.Instance[CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(364)]; }
        }

        #endregion
        #region Constructor

        public BMOMGOJDPAOLKHFGEEPGNFEEDPPCDJOLNFFA()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            // The culture name can be empty for the invariant culture. In that case
            // NormalizeLanguageCode finds neither the empty code nor a two-letter prefix supported
            // and returns the AppSettings fallback code.
            this.languageDefault = this.NormalizeLanguageCode(CultureInfo.CurrentCulture.Name);
        }

        #endregion

        #region Public Methods

        #region Public Methods - Resource Manager

        public string LanguageCurrent
        {
            get
            {
                // Only null and empty count as unset here, which matches the setter storing those
                // values unnormalized.
                return string.IsNullOrEmpty(languageSelected) == true ? languageDefault : languageSelected;
            }
            set
            {
                // The guard compares the raw value with the stored, normalized one. Setting the
                // same mixed-case code twice therefore normalizes it again, and the result is the
                // same. A null or empty value is stored as is, so the default applies again.
                if (value != this.languageSelected)
                {
                    // Non-empty values are stored in normalized form. For example, "de" becomes
                    // "DE" if supported, otherwise "DE", separator, "DE" if that is supported,
                    // otherwise the fallback code.
                    languageSelected = string.IsNullOrEmpty(value) ? value : NormalizeLanguageCode(value);                    
                }
            }
        }
                
        /// <summary>
        /// The key-to-number and key-to-entry lookups do not depend on any language, so they bypass
        /// the language checks entirely.
        /// </summary>
        public int GetMessageNumber(string key)
        {
            return EncryptedDataFileManager.Instance.GetMessageNumber(key);
        }

        public TextEntry GetMessageEntry(string key)
        {
            return EncryptedDataFileManager.Instance.GetMessageEntry(key); 
        }

        public bool TryGetMessageNumber(string key, ref int id)
        {
            return EncryptedDataFileManager.Instance.TryGetMessageNumber(key, ref id); 
        }

        /// <summary>
        /// Uses the current language with fallback set to true.
        /// </summary>
        public bool TryGetMessage(int id, ref string text)
        {
            return this.FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(this.LanguageCurrent, id, true, ref text);
        }

        public bool TryGetMessage(int id, bool fallback, ref string text)
        {
            return this.FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(this.LanguageCurrent, id, fallback, ref text);
        }

        /// <summary>
        /// Key-based counterpart of TryGetMessage that goes through the language-checking overload
        /// below.
        /// </summary>
        public bool LMGDFBPOIOEONLFCEAGEIEDFCCANCFJALPAP(string key, ref string text)
        {
            return this.BDEJHJPEAPHOHIOJCEDAHILAMBINGMPLCOGG(this.LanguageCurrent, key, true, ref text);
        }

        public bool LMGDFBPOIOEONLFCEAGEIEDFCCANCFJALPAP(string key, bool fallback, ref string text)
        {
            return this.BDEJHJPEAPHOHIOJCEDAHILAMBINGMPLCOGG(this.LanguageCurrent, key, fallback, ref text);
        }

        /// <summary>
        /// The bool result is ignored. The caller gets whatever GetMessage returned, which may be
        /// empty or white space. Language-check exceptions still propagate.
        /// </summary>
        public string LMGDFBPOIOEONLFCEAGEIEDFCCANCFJALPAP(string key)
        {
            string text = null;
            this.LMGDFBPOIOEONLFCEAGEIEDFCCANCFJALPAP(key, ref text);
            return text;
        }

        #endregion

        #region Public Methods - Language

        public bool FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(string languageCode, int id, ref string text)
        {
            return this.FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(languageCode, id, true, ref text);
        }

        /// <summary>
        /// Only the validity of the code is checked. IsLanguageSupported upper-cases its own copy,
        /// so GetMessage still receives the code in the caller's original casing.
        /// </summary>
        public bool FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(string languageCode, int id, bool fallback, ref string text)
        {
            if (string.IsNullOrWhiteSpace(languageCode))
            {
                throw new ArgumentNullException(TEXT_LANGUAGE_CODE);
            }

            if (this.IsLanguageSupported(languageCode) == false)
            {
                throw new ArgumentException(TEXT_LANGUAGE_CODE_INCORRECT + languageCode);
            }

            text = EncryptedDataFileManager.Instance.GetMessage(id, languageCode, fallback);
            return string.IsNullOrWhiteSpace(text) == false;
        }

        /// <summary>
        /// Same checks as above, but returns the text directly with fallback always true, so an
        /// empty result is not distinguished from a missing one.
        /// </summary>
        public string FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(string languageCode, int id)
        {
            if (string.IsNullOrWhiteSpace(languageCode))
            {
                throw new ArgumentNullException(TEXT_LANGUAGE_CODE);
            }

            if (this.IsLanguageSupported(languageCode) == false)
            {
                throw new ArgumentException(TEXT_LANGUAGE_CODE_INCORRECT + languageCode);
            }

            return EncryptedDataFileManager.Instance.GetMessage(id, languageCode, true);
        }

        public string NOPDGGGFLABPOPPJDOBDKABNJIJJMODCPEDP(string languageCode, int id, bool fallback)
        {
            if (string.IsNullOrWhiteSpace(languageCode))
            {
                throw new ArgumentNullException(TEXT_LANGUAGE_CODE);
            }

            if (this.IsLanguageSupported(languageCode) == false)
            {
                throw new ArgumentException(TEXT_LANGUAGE_CODE_INCORRECT + languageCode);
            }

            return EncryptedDataFileManager.Instance.GetMessage(id, languageCode, fallback);
        }

        /// <summary>
        /// Unlike TryGetText, this passes the caller's array unchanged, so GetMessage sees exactly
        /// as many arguments as were given.
        /// </summary>
        public string NOPDGGGFLABPOPPJDOBDKABNJIJJMODCPEDP(string languageCode, int id, bool fallback, params object[] parameters)
        {
            if (string.IsNullOrWhiteSpace(languageCode))
            {
                throw new ArgumentNullException(TEXT_LANGUAGE_CODE);
            }

            if (this.IsLanguageSupported(languageCode) == false)
            {
                throw new ArgumentException(TEXT_LANGUAGE_CODE_INCORRECT + languageCode);
            }

            return EncryptedDataFileManager.Instance.GetMessage(id, languageCode, fallback, parameters);
        }

        public bool BDEJHJPEAPHOHIOJCEDAHILAMBINGMPLCOGG(string languageCode, string key, ref string text)
        {
            return this.BDEJHJPEAPHOHIOJCEDAHILAMBINGMPLCOGG(languageCode, key, true, ref text);
        }

        /// <summary>
        /// Maps 0 to 5 parameters onto the fixed five-slot TryGetText and pads the rest with null.
        /// For example, two parameters arrive as (p0, p1, null, null, null). Fallback is always
        /// true here, and a failed lookup returns an empty string rather than the raw result.
        /// </summary>
        public string FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(string languageCode, int id, params object[] parameters)
        {
            string text = string.Empty;

            switch (parameters.Length)
            {
                case 0:
                    if (this.TryGetText(languageCode, ref text, id, true, null, null, null, null, null) == false)
                    {
                        return string.Empty;
                    }
                    return text;

                case 1:
                    if (this.TryGetText(languageCode, ref text, id, true, parameters[0], null, null, null, null) == false)
                    {
                        return string.Empty;
                    }
                    return text;

                case 2:
                    if (this.TryGetText(languageCode, ref text, id, true, parameters[0], parameters[1], null, null, null) == false)
                    {
                        return string.Empty;
                    }
                    return text;

                case 3:
                    if (this.TryGetText(languageCode, ref text, id, true, parameters[0], parameters[1], parameters[2], null, null) == false)
                    {
                        return string.Empty;
                    }
                    return text;

                case 4:
                    if (this.TryGetText(languageCode, ref text, id, true, parameters[0], parameters[1], parameters[2], parameters[3], null) == false)
                    {
                        return string.Empty;
                    }
                    return text;

                case 5:
                    if (this.TryGetText(languageCode, ref text, id, true, parameters[0], parameters[1], parameters[2], parameters[3], parameters[4]) == false)
                    {
                        return string.Empty;
                    }
                    return text;
            }

            // More than five parameters have no slot in TryGetText, so the call fails instead of
            // dropping arguments.
            throw new InvalidOperationException(TEXT_RESOURCENOTFOUND + parameters.Length.ToString() + TEXT_NUMBER_OF_PARAMETERS_EXCLUDED);
        }

        public bool BDEJHJPEAPHOHIOJCEDAHILAMBINGMPLCOGG(string languageCode, string key, bool fallback, ref string text)
        {
            if (string.IsNullOrWhiteSpace(languageCode))
            {
                throw new ArgumentNullException(TEXT_LANGUAGE_CODE);
            }

            if (this.IsLanguageSupported(languageCode) == false)
            {
                throw new ArgumentException(TEXT_LANGUAGE_CODE_INCORRECT + languageCode);
            }

            // Same as the number-based Try form, except the lookup is by text key.
            text = EncryptedDataFileManager.Instance.GetMessage(key, languageCode, fallback);
            return string.IsNullOrWhiteSpace(text) == false;
        }

        public string BDEJHJPEAPHOHIOJCEDAHILAMBINGMPLCOGG(string languageCode, string key)
        {
            if (string.IsNullOrWhiteSpace(languageCode))
            {
                throw new ArgumentNullException(TEXT_LANGUAGE_CODE);
            }

            if (this.IsLanguageSupported(languageCode) == false)
            {
                throw new ArgumentException(TEXT_LANGUAGE_CODE_INCORRECT + languageCode);
            }

            return EncryptedDataFileManager.Instance.GetMessage(key, languageCode, true);
        }

        /// <summary>
        /// Skips the language checks. Any exception from the lookup, including one for a bad code,
        /// is swallowed and the empty string set before the call is returned. A null returned by
        /// GetMessage is passed through as null.
        /// </summary>
        public string NKEOBAFFFECCCDIHLEKKBFJMBOIEJAOONKJI(string languageCode, string key, bool fallback)
        {
            string text = string.Empty;
            
            try
            {
                text = EncryptedDataFileManager.Instance.GetMessage(key, languageCode, fallback);
            }
            catch (Exception)
            {
                
            }

            return text;
        }
        
        /// <summary>
        /// The current-language forms differ only in how arguments reach GetMessage. The params
        /// form forwards its array unchanged, while the arg1 to arg5 forms always build a
        /// five-element array through TryGetText.
        /// </summary>
        public string MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(int id, bool fallback, params object[] parameters)
        {
            return this.NOPDGGGFLABPOPPJDOBDKABNJIJJMODCPEDP(this.LanguageCurrent, id, fallback, parameters);
        }

        public string MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(int id, bool fallback)
        {
            return this.NOPDGGGFLABPOPPJDOBDKABNJIJJMODCPEDP(this.LanguageCurrent, id, fallback);
        }

        public string MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(int id, bool fallback, object arg1)
        {
            string text = string.Empty;

            // When the text is null or white space, the empty string is returned, so callers never
            // receive null from these fixed-argument forms.
            if (this.TryGetText(this.LanguageCurrent, ref text, id, fallback, arg1, null, null, null, null) == false)
            {
                return string.Empty;
            }
            return text;
        }
        
        public string MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(int id, bool fallback, object arg1, object arg2)
        {
            string text = string.Empty;

            if (this.TryGetText(this.LanguageCurrent, ref text, id, fallback, arg1, arg2, null, null, null) == false)
            {
                return string.Empty;
            }
            return text;
        }
        
        public string MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(int id, bool fallback, object arg1, object arg2, object arg3)
        {
            string text = string.Empty;

            if (this.TryGetText(this.LanguageCurrent, ref text, id, fallback, arg1, arg2, arg3, null, null) == false)
            {
                return string.Empty;
            }
            return text;
        }
        
        public string MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(int id, bool fallback, object arg1, object arg2, object arg3, object arg4)
        {
            string text = string.Empty;

            if (this.TryGetText(this.LanguageCurrent, ref text, id, fallback, arg1, arg2, arg3, arg4, null) == false)
            {
                return string.Empty;
            }
            return text;
        }
        
        public string MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(int id, bool fallback, object arg1, object arg2, object arg3, object arg4, object arg5)
        {
            string text = string.Empty;

            if (this.TryGetText(this.LanguageCurrent, ref text, id, fallback, arg1, arg2, arg3, arg4, arg5) == false)
            {
                return string.Empty;
            }
            return text;
        }
        
        #endregion
        #endregion

        #region Private Methods
        
        /// <summary>
        /// Shared by the fixed-argument overloads. It always builds a five-element array, with
        /// unused slots set to null, so GetMessage receives five arguments however many the caller
        /// supplied.
        /// </summary>
        private bool TryGetText(string languageCode, ref string text, int id, bool fallback, object arg1, object arg2, object arg3, object arg4, object arg5)
        {
            if (string.IsNullOrWhiteSpace(languageCode))
            {
                throw new ArgumentNullException(TEXT_LANGUAGE_CODE);
            }

            if (this.IsLanguageSupported(languageCode) == false)
            {
                throw new ArgumentException(TEXT_LANGUAGE_CODE_INCORRECT + languageCode);
            }

            text = EncryptedDataFileManager.Instance.GetMessage(id, languageCode, fallback, new object[] { arg1, arg2, arg3, arg4, arg5 });
            return string.IsNullOrWhiteSpace(text) == false;
        }
        
        /// <summary>
        /// Case-insensitive because the code is upper-cased before LanguageCodes.ToCulture is
        /// asked. A null or empty code returns false without calling ToCulture.
        /// </summary>
        private bool IsLanguageSupported(string languageCode)
        {
            bool supported = false;

            if (string.IsNullOrEmpty(languageCode) == false)
            {
                languageCode = languageCode.ToUpper();
                supported = LanguageCodes.ToCulture(languageCode) != null;
            }

            return supported;
        }
                
        /// <summary>
        /// Tries three forms in order: the upper-cased code, then its first two letters doubled
        /// around the separator, then the AppSettings fallback. The caller must not pass null,
        /// because ToUpper is called first.
        /// </summary>
        private string NormalizeLanguageCode(string languageCode) 
        {
            languageCode = languageCode.ToUpper();

            if (this.IsLanguageSupported(languageCode) == true)
            {
                return languageCode;
            }

            // Substring(0, 2) needs at least two characters, so one-letter and empty codes go
            // straight to the fallback.
            if (languageCode.Length > 1)
            {
                // Only the first two letters are used, so "de-AT" and "DE" both produce the same
                // combined code: "DE", separator, "DE".
                string combined = languageCode.Substring(0, 2) + TEXT_LANGUAGE_CODE_SEPARATOR + languageCode.Substring(0, 2);

                if (this.IsLanguageSupported(combined) == true)
                {
                    return combined;
                }                
            }
                        
            return TEXT_LANGUAGE_CODE_ENGLISH;
        }
        
        #endregion
    }

    #endregion
}
