/*
 * Looks up localized text kept in an XML manifest resource inside an assembly loaded from a file
 * path. Each piece is built lazily on first read as a chain: assembly, resource name, stream,
 * XDocument, record list, then a dictionary by numeric code. From that chain comes a second
 * dictionary keyed by the names of int fields on an XStrings type whose values match record codes.
 * The Get overloads turn a code or a key into a record's text for a culture, and the params
 * overloads then pass that text and the arguments to a formatter. Nothing is ever reset, so the
 * first resolved values stay for the instance's lifetime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.IO;
using HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO;
using DaltavoLanguageClassLanguageRecord = HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextEntry;
using DaltavoLanguageService = HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.FormattedText;
using Melvemex.Shared.General.LanguageSystem;

namespace Melvemex.Revit.Plugins.ExportToSTLSharedPlugin
{
    internal class DaltavoLanguageClass
    {
        /// <summary>
        /// Each field below that starts as null is a cache, filled by its matching property on
        /// first read and never cleared.
        /// </summary>
        private Assembly _assembly = null;
        private Dictionary<int, DaltavoLanguageClassLanguageRecord> _DictionaryByLanguageCode = null;
        private Dictionary<string, DaltavoLanguageClassLanguageRecord> _DictionaryByLanguageKey = null;
        private List<DaltavoLanguageClassLanguageRecord> _LstLanguageRecords = null;
        private readonly string _nameSpace;
        private Stream _streamLanguageStrings;
        private string _strFullResoureceName = null;
        private readonly string _strResouceSuffix;
        private readonly string _strStringsFileName;
        private XDocument _XDocumentLanguage = null;
        private Type _xxStringsClass = null;

        /// <summary>
        /// dllLocation becomes the path that Assembly loads, nameSpace prefixes the XStrings type
        /// name, and strStringsFileName is the substring searched for in resource names.
        /// </summary>
        public DaltavoLanguageClass(string dllLocation, string nameSpace, string strStringsFileName)
        {

            _nameSpace = String.Empty;
            _strResouceSuffix = String.Empty;
            _strStringsFileName = String.Empty;

            _strStringsFileName = dllLocation;
            _nameSpace = nameSpace;
            _strResouceSuffix = strStringsFileName;
        }

        private Assembly Assembly
        {
            get
            {
                // With a null or empty path nothing is loaded, so Assembly stays null and the
                // properties that depend on it stay null too.
                if (_assembly == null && !string.IsNullOrEmpty(_strStringsFileName))
                {
                    _assembly = Assembly.LoadFrom(_strStringsFileName);
                }
                return _assembly;
            }
        }

        private Dictionary<int, DaltavoLanguageClassLanguageRecord> DictionaryByLanguageCode
        {
            get
            {
                if(_DictionaryByLanguageCode == null)
                {
                    _DictionaryByLanguageCode = new Dictionary<int, DaltavoLanguageClassLanguageRecord>();
                    // Add throws ArgumentException if two parsed records share the same Code.
                    foreach (DaltavoLanguageClassLanguageRecord slctLanguageRecord in LstLanguageRecords)
                    {
                        _DictionaryByLanguageCode.Add(slctLanguageRecord.Code, slctLanguageRecord);
                    }
                }
                return _DictionaryByLanguageCode;
            }
        }

        private Dictionary<string, DaltavoLanguageClassLanguageRecord> DictionaryByLanguageKey {
            get
            {
                if(_DictionaryByLanguageKey == null)
                {
                    _DictionaryByLanguageKey = new Dictionary<string, DaltavoLanguageClassLanguageRecord>();
                    // Without the XStrings type the dictionary stays empty, so every key lookup
                    // fails.
                    if (XXStringsClass != null)
                    {
                        foreach(FieldInfo fiSlctField in XXStringsClass.GetFields())
                        {
                            // Fields whose value is not an int are skipped, and so are ints that
                            // match no record; for example, a field named Save holding 12 maps the
                            // key "Save" to the record whose Code is 12.
                            int? xIntVariableValue = GetInt32FieldValue(fiSlctField);
                            if(xIntVariableValue != null)
                            {
                                DaltavoLanguageClassLanguageRecord slctLanguageRecord = null;
                                bool blnLanguageRecordFound = DictionaryByLanguageCode.TryGetValue((int)xIntVariableValue, out slctLanguageRecord);
                                if(blnLanguageRecordFound)
                                {
                                    _DictionaryByLanguageKey.Add(fiSlctField.Name, slctLanguageRecord);
                                }
                            }
                        }
                    }
                }
                return _DictionaryByLanguageKey;
            }
        }

        protected XDocument DocumentLanguage
        {
            get {
                if (_XDocumentLanguage == null && StreamLanguageStrings != null)
                {
                    _XDocumentLanguage = XDocument.Load(StreamLanguageStrings);
                }
                return _XDocumentLanguage;
            }
        }

        private string FullResoureceName
        {
            get
            {
                if (_strFullResoureceName == null && Assembly != null)
                {
                    // Takes the first resource name that contains the suffix or the fixed name; an
                    // empty suffix matches every name, so the first listed resource wins, and the
                    // result is null when nothing matches.
                    _strFullResoureceName = (from slctManifestName in Assembly.GetManifestResourceNames()
                                             where slctManifestName.Contains(_strResouceSuffix) || slctManifestName.Contains(".Melvemex.Revit.Plugins.ExportToSTLSharedPlugin.Strings.xml")
                                             select slctManifestName).FirstOrDefault<string>();
                }

                return _strFullResoureceName;
            }
        }

        private List<DaltavoLanguageClassLanguageRecord> LstLanguageRecords
        {
            get
            {
                if (_LstLanguageRecords == null)
                {
                    // Each Items element directly under the root becomes one record, kept in
                    // document order.
                    _LstLanguageRecords = DocumentLanguage.Root
                        .Elements("Items")
                        .Select(item => new DaltavoLanguageClassLanguageRecord(item)).ToList<DaltavoLanguageClassLanguageRecord>();
                }
                return _LstLanguageRecords;
            }
        }

        private Stream StreamLanguageStrings
        {
            get
            {
                if (_streamLanguageStrings == null && !String.IsNullOrEmpty(FullResoureceName))
                {
                    // Opened once and kept; this single stream is the one XDocument.Load reads.
                    _streamLanguageStrings = Assembly.GetManifestResourceStream(FullResoureceName);
                }
                return _streamLanguageStrings;
            }
        }

        private Type XXStringsClass
        {
            get
            {
                if (_xxStringsClass == null && Assembly != null)
                {
                    // The type is looked up by full name, nameSpace plus ".XStrings", and
                    // Assembly.GetType gives null when it is absent.
                    _xxStringsClass = Assembly.GetType(_nameSpace + ".XStrings");
                }
                return _xxStringsClass;
            }
        }

        /// <summary>
        /// Returns null when no record has this code, but an empty string when the record yields no
        /// text, so callers can tell the two cases apart; the language string becomes a culture
        /// through LanguageCodes.ToCulture.
        /// </summary>
        public string Get(int languageCode, string strLanguage, FallBack fallBack)
        {
            string strResults = null;
            DaltavoLanguageClassLanguageRecord slctLanguageRecord = null;
            bool blnLanguageRecordFound = DictionaryByLanguageCode.TryGetValue(languageCode, out slctLanguageRecord);
            if (blnLanguageRecordFound)
            {
                strResults = slctLanguageRecord.GetText(LanguageCodes.ToCulture(strLanguage), fallBack == FallBack.Yes) ?? String.Empty;
            }
            return strResults;
        }

        /// <summary>
        /// Follows the same result rules as the code overload, but resolves the key as a field name
        /// of XStrings through DictionaryByLanguageKey.
        /// </summary>
        public string Get(string strLanguageKey, string strLanguage, FallBack fallBack)
        {
            string strResults = null;
            DaltavoLanguageClassLanguageRecord slctLanguageRecord = null;
            bool blnLanguageRecordFound = DictionaryByLanguageKey.TryGetValue(strLanguageKey, out slctLanguageRecord);
            if (blnLanguageRecordFound)
            {
                strResults = slctLanguageRecord.GetText(LanguageCodes.ToCulture(strLanguage), fallBack == FallBack.Yes) ?? String.Empty;
            }

            return strResults;
        }

        public string Get(int languageCode, string strLanguage, FallBack fallBack, params object[] parameters)
        {
            // The raw text, which may be null for an unknown code, goes to the formatter with the
            // language and the arguments, and the same fallback flag is passed on to Format.
            var languageService = new DaltavoLanguageService(Get(languageCode, strLanguage, fallBack), strLanguage)
            {
                Parameters = parameters
            };
            return languageService.Format(fallBack == FallBack.Yes);
        }

        public string Get(string strLanguageKey, string strLanguage, FallBack fallBack, params object[] parameters)
        {
            // Same flow as the code overload above, with the text found by key.
            var languageService = new DaltavoLanguageService(Get(strLanguageKey, strLanguage, fallBack), strLanguage)
            {
                Parameters = parameters
            };
            return languageService.Format(fallBack == FallBack.Yes);
        }

        /// <summary>
        /// Reads the field's int directly, without checking that a matching record exists; returns
        /// -1 when the type, the field or an int value is missing.
        /// </summary>
        public int GetLanguageCodeFromKey(string strLanguageKey)
        {
            int? xIntReturn = null;
            if (XXStringsClass != null)
            {
                FieldInfo fiLanguageKey = XXStringsClass.GetField(strLanguageKey);
                xIntReturn = GetInt32FieldValue(fiLanguageKey);
            }
            return xIntReturn != null ? (int)xIntReturn : -1;
        }

        /// <summary>
        /// Returns null when the key is unknown.
        /// </summary>
        internal DaltavoLanguageClassLanguageRecord GetLanguageRecordFromKey(string strLanguageKey)
        {
            DaltavoLanguageClassLanguageRecord languageRecord = null;
            DictionaryByLanguageKey.TryGetValue(strLanguageKey, out languageRecord);
            return languageRecord;
        }

        private int? GetInt32FieldValue(FieldInfo field)
        {
            int? xIntReturn = null;
            if (field != null)
            {
                // GetValue(null) reads the field as a static member; only a boxed int produces a
                // value, and any other type gives null.
                object valueObject = field.GetValue(null);
                if (valueObject is int)
                {
                    xIntReturn = (int)valueObject;
                }
            }
            return xIntReturn;
        }
    }
}
