using System.Collections.Generic;

namespace Melvemex.Shared.Extensions.General
{
    /// <summary>
    /// Each missing key gets its own new TValue instance, so reference-type values are never shared
    /// between keys.
    /// </summary>
    public static class DictionaryExtensions
    {
        /// <summary>
        /// Liefert den Wert zum Schlüssel, fehlt er, dann wird ein neuer Wert angelegt und hinzugefügt.
        /// </summary>
        public static TValue GetOrCreate<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key) where TValue : new()
        {
            TValue value;
            // A stored null value counts as present and is returned. It is not replaced.
            if (!dictionary.TryGetValue(key, out value))
            {
                value = new TValue();
                // A null key throws for the standard Dictionary implementation.
                dictionary.Add(key, value);
            }
            return value;
        }
    }
}
