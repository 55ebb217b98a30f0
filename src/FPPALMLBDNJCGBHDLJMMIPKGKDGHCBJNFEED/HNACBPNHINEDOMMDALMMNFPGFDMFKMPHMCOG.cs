using System.Collections.Generic;

#nullable enable

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// Class capable of handling a dictionary of dictionary.
    /// </summary>
    /// <typeparam name="Charge"><inheritdoc cref="Dictionary{TKey, TValue}"></inheritdoc></typeparam>
    public class FamilySymbolDictionary<Charge> : Dictionary<string, Dictionary<string, Charge>>
    {
        /// <summary>
        /// <inheritdoc cref="Dictionary{TKey, TValue}"></inheritdoc></summary>
        /// <param name="strFamilyName"><inheritdoc cref="Dictionary{TKey, TValue}"></inheritdoc></param>
        /// <param name="strFamilySymbolName"><inheritdoc cref="Dictionary{TKey, TValue}"></inheritdoc></param>
        /// <param name="value"><inheritdoc cref="Dictionary{TKey, TValue}"></inheritdoc></param>
        public void Add(string strFamilyName, string strFamilySymbolName, Charge value)
        {
            Dictionary<string, Charge>? DictSymbol = null;
            // The inner dictionary for a family is created the first time that family is added.
            if (!this.TryGetValue(strFamilyName, out DictSymbol))
            {
                DictSymbol = new Dictionary<string, Charge>();
                this.Add(strFamilyName, DictSymbol);
            }
            // Adding a symbol name that already exists under the same family throws
            // ArgumentException. Reuse of the symbol name under another family is allowed.
            DictSymbol.Add(strFamilySymbolName, value);
        }

        /// <summary>
        /// <inheritdoc cref="Dictionary{TKey, TValue}.TryGetValue(TKey, out TValue)"></inheritdoc>
        /// </summary>
        /// <param name="strFamilyName"><inheritdoc cref="Dictionary{TKey, TValue}.TryGetValue(TKey, out TValue)"></inheritdoc></param>
        /// <param name="strFamilySymbolName"><inheritdoc cref="Dictionary{TKey, TValue}.TryGetValue(TKey, out TValue)"></inheritdoc></param>
        /// <param name="value"><inheritdoc cref="Dictionary{TKey, TValue}.TryGetValue(TKey, out TValue)"></inheritdoc></param>
        /// <returns><inheritdoc cref="Dictionary{TKey, TValue}.TryGetValue(TKey, out TValue)"></inheritdoc></returns>
        public bool TryGetValue(string strFamilyName, string strFamilySymbolName, out Charge value)
        {
            bool bReturn = false;
            // When the family is missing, value is left at the default for Charge and the method
            // returns false, just as when the symbol is missing.
            value = default(Charge);
            Dictionary<string, Charge>? DictSymbol = null;
            if (this.TryGetValue(strFamilyName, out DictSymbol))
            {
                bReturn = DictSymbol.TryGetValue(strFamilySymbolName, out value);
            }
            return bReturn;
        }
    }

    /// <summary>
    /// Class handle dictionary of the dictionary of AnnotationSymbolInfo
    /// </summary>
    public class AnnotationSymbolInfoDictionary : FamilySymbolDictionary<AnnotationSymbolInfo>
    {
    }
}
