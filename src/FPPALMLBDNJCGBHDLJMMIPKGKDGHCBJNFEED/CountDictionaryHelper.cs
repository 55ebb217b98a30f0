/*
 * Merges a list of integer count dictionaries into one new dictionary holding, per key, the total
 * over every input containing that key.
 */
using System.Collections.Generic;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class CountDictionaryHelper
    {
        // adds up the counts of all dictionaries per key

        static public Dictionary<TKey, int> Sum<TKey>(List<Dictionary<TKey, int>> lstDictionaryPerPhasePerCategory)
        {

            Dictionary<TKey, int> d = new Dictionary<TKey, int>();

            // add to first (add repeatedly)
            foreach (var lstDictionaryPerPhasePerCategory1 in lstDictionaryPerPhasePerCategory)
            {
                foreach (var kvp in lstDictionaryPerPhasePerCategory1)
                {
                    int d1 = 0;
                    // A key not seen yet gives d1 = 0, so its first count is stored as is:
                    // [{A:2,B:1},{A:3}] gives {A:5,B:1}.
                    d.TryGetValue(kvp.Key, out d1);
                    d[kvp.Key] = d1 + kvp.Value;
                }
            }
            return d;

        }
    }
}
