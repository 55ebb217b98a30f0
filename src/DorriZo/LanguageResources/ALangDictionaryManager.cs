/*
 * Shared string lookup created lazily on first access through LangCreator.CreateInstance;
 * subclasses fill _dict with key-to-text pairs, and every later read returns that same instance.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace DorriZo.LanguageResources
{
    public abstract class ALangDictionaryManager
    {
        protected Dictionary<string, string> _dict;

        private static ALangDictionaryManager _instance;

        public static ALangDictionaryManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = LangCreator.CreateInstance();
                }

                return _instance;
            }
        }

        /// <summary>
        /// A missing key gives an empty string instead of throwing; a null key still throws from
        /// Dictionary.TryGetValue.
        /// </summary>
        public string GetVal(string key)
        {
            if (_dict.TryGetValue(key, out string val))
            {
                return val;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Searches values, not keys, so it tells whether some text is already stored; the search
        /// scans the whole dictionary.
        /// </summary>
        public bool Contains(string value)
        {
            return _dict.ContainsValue(value);
        }

        protected ALangDictionaryManager() : base()
        {
            this._dict = new Dictionary<string, string>();
        }
    }
}
