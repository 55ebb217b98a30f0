using System;
using System.Collections.Generic;
using System.Linq;

namespace Melvemex.SharedUtilities
{
    /// <summary>
    /// Keyed service container: components are registered under a key and a type and resolved by
    /// the same key and that type or one it derives from.
    /// </summary>
    public class AppConfigHelper
    {
        private readonly Dictionary<string, Dictionary<Type, object>> components = new Dictionary<string, Dictionary<Type, object>>();

        public static AppConfigHelper Instance { get; } = new AppConfigHelper();

        public void RegisterComponents(string key, Type type, object component)
        {
            if (!components.TryGetValue(key, out var byType))
            {
                components[key] = byType = new Dictionary<Type, object>();
            }
            byType[type] = component;
        }

        public T Resolve<T>(string key)
        {
            if (!components.TryGetValue(key, out var byType))
            {
                throw new KeyNotFoundException(key);
            }
            return byType.TryGetValue(typeof(T), out var component) ? (T)component : byType.Values.OfType<T>().First();
        }
    }
}
