using System.Collections.Generic;

namespace Melvemex.MiriNor.Shared.Base.BL.System
{
    /// <summary>
    /// Argument checks and dictionary helpers used as extension methods.
    /// </summary>
    public static class ObjectExtensions
    {
        public static void SS_ArgumentNotNull(this object value, string name)
        {
            if (value == null)
            {
                throw new global::System.ArgumentNullException(name);
            }
        }

        public static void True(this bool value)
        {
            if (!value)
            {
                throw new global::System.ArgumentException();
            }
        }

        public static TValue G__GetOrAdd<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key) where TValue : new()
        {
            if (!dictionary.TryGetValue(key, out var value))
            {
                value = new TValue();
                dictionary.Add(key, value);
            }
            return value;
        }
    }
}
