using System.Collections.Generic;

namespace MetadataExport
{
    /// <summary>
    /// Collects the published script headers by kind; every registry shares one store, so what is
    /// published stays readable after the registry that took it is gone.
    /// </summary>
    public class MetadataRegistry
    {
        private static readonly Dictionary<string, List<string[]>> Store = new Dictionary<string, List<string[]>>();

        public static IList<string[]> Get(string kind)
        {
            return Store.TryGetValue(kind, out var entries) ? entries : new List<string[]>();
        }

        public void AddKindA(string script, string key, string value) { Add("A", script, key, value); }
        public void AddKindB(string script, string key, string value) { Add("B", script, key, value); }
        public void AddKindC(string script, string key, string value) { Add("C", script, key, value); }
        public void AddKindD(string script, string key, string value) { Add("D", script, key, value); }
        public void AddKindE(string script, string key, string value) { Add("E", script, key, value); }
        public void AddKindF(string script, string key, string value) { Add("F", script, key, value); }

        private static void Add(string kind, string script, string key, string value)
        {
            if (!Store.TryGetValue(kind, out var entries))
            {
                entries = new List<string[]>();
                Store.Add(kind, entries);
            }
            entries.Add(new[] { script, key, value });
        }
    }
}
