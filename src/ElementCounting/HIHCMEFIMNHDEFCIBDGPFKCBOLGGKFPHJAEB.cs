/*
 * Keeps values under a pair of keys as an outer dictionary of inner dictionaries, and adds integer
 * counting on top. TwoLevelDictionary creates an inner dictionary the first time a first-level key
 * is set. It answers lookups and key lists for either level. TwoLevelCounter reads the same
 * protected _data to merge counters, total them by either key or overall, copy them and combine
 * lists of them. Lookups with missing keys give defaults or empty lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElementCounting
{
    public class TwoLevelDictionary<TKey1, TKey2, TValue>
    {
        /// <summary>
        /// Protected so TwoLevelCounter can walk another counter's inner dictionaries directly; an
        /// outer key exists only after Set has stored something under it.
        /// </summary>
        protected Dictionary<TKey1, Dictionary<TKey2, TValue>> _data;

        public List<TKey1> GetKeysLevel1
        {
            get
            {
                return _data.Keys.ToList();
            }
        }
        public TwoLevelDictionary()
        {
            _data = new Dictionary<TKey1, Dictionary<TKey2, TValue>>();
        }

        /// <summary>
        /// Returns false and leaves value at default when either the first or the second key is
        /// missing. This lets TwoLevelCounter.Add treat an absent count as zero.
        /// </summary>
        public bool TryGetValue(TKey1 key1, TKey2 key2, out TValue value)
        {
            bool result = false;
            value = default(TValue);
            Dictionary<TKey2, TValue> inner = null;
            if (_data.TryGetValue(key1, out inner))
            {
                result = inner.TryGetValue(key2, out value);
            }
            return result;
        }

        /// <summary>
        /// Overwrites any existing value for the key pair rather than adding to it.
        /// </summary>
        public void Set(TKey1 key1, TKey2 key2, TValue value)
        {
            Dictionary<TKey2, TValue> inner = null;
            if (!_data.TryGetValue(key1, out inner))
            {
                inner = new Dictionary<TKey2, TValue>();
                _data.Add(key1, inner);
            }
            inner[key2] = value;
        }
        public List<TKey2> GetKeysLevel2(TKey1 key1)
        {
            List<TKey2> result;
            Dictionary<TKey2, TValue> inner = null;
            if (_data.TryGetValue(key1, out inner))
            {
                result = inner.Keys.ToList();
            }
            else
            {
                result = new List<TKey2>();
            }
            return result;
        }

        /// <summary>
        /// Returns each distinct second-level key once, in the order it is first met while
        /// enumerating the outer and then the inner dictionaries. List.Contains makes this
        /// quadratic in the number of distinct keys.
        /// </summary>
        public List<TKey2> GetAllKeysLevel2()
        {
            List<TKey2> list = new List<TKey2>();
            foreach (KeyValuePair<TKey1, Dictionary<TKey2, TValue>> current in _data)
            {
                foreach (KeyValuePair<TKey2, TValue> current2 in current.Value)
                {
                    if (!list.Contains(current2.Key))
                    {
                        list.Add(current2.Key);
                    }
                }
            }
            return list;
        }
    }
    public class TwoLevelCounter<TKey1, TKey2> : TwoLevelDictionary<TKey1, TKey2, int>
    {
        /// <summary>
        /// Adds each of other's counts onto this counter's count for the same key pair, with a
        /// missing pair starting at zero. For example, 2 under (A,x) here plus 3 under (A,x) in
        /// other gives 5. Pairs found only in other are created here.
        /// </summary>
        public void Add(TwoLevelCounter<TKey1, TKey2> other)
        {
            foreach (KeyValuePair<TKey1, Dictionary<TKey2, int>> current in other._data)
            {
                foreach (KeyValuePair<TKey2, int> current2 in current.Value)
                {
                    int num = 0;
                    TryGetValue(current.Key, current2.Key, out num);
                    Set(current.Key, current2.Key, num + current2.Value);
                }
            }
        }
        /// <summary>
        /// Sums each inner dictionary: {A:{x:2,y:1}, B:{x:3}} gives A:3, B:3.
        /// </summary>
        public Dictionary<TKey1, int> GetTotalsLevel1()
        {
            Dictionary<TKey1, int> dictionary = new Dictionary<TKey1, int>();
            foreach (KeyValuePair<TKey1, Dictionary<TKey2, int>> current in _data)
            {
                int num = 0;
                foreach (KeyValuePair<TKey2, int> current2 in current.Value)
                {
                    num += current2.Value;
                }
                dictionary[current.Key] = num;
            }
            return dictionary;
        }
        /// <summary>
        /// Regroups the counts by second key across all first keys; the same example gives x:5,
        /// y:1.
        /// </summary>
        public Dictionary<TKey2, int> GetTotalsLevel2()
        {
            Dictionary<TKey2, int> dictionary = new Dictionary<TKey2, int>();
            foreach (KeyValuePair<TKey1, Dictionary<TKey2, int>> current in _data)
            {
                foreach (KeyValuePair<TKey2, int> current2 in current.Value)
                {
                    int num = 0;
                    dictionary.TryGetValue(current2.Key, out num);
                    dictionary[current2.Key] = num + current2.Value;
                }
            }
            return dictionary;
        }
        public int GetTotal()
        {
            int num = 0;
            foreach (KeyValuePair<TKey1, Dictionary<TKey2, int>> current in _data)
            {
                foreach (KeyValuePair<TKey2, int> current2 in current.Value)
                {
                    num += current2.Value;
                }
            }
            return num;
        }

        /// <summary>
        /// Copies by adding into an empty counter, which goes through Set and so builds new inner
        /// dictionaries instead of sharing this counter's.
        /// </summary>
        public TwoLevelCounter<TKey1, TKey2> Clone()
        {
            TwoLevelCounter<TKey1, TKey2> copy = new TwoLevelCounter<TKey1, TKey2>();
            copy.Add(this);
            return copy;
        }
        /// <summary>
        /// An empty list yields an empty counter.
        /// </summary>
        public static TwoLevelCounter<TKey1, TKey2> Combine(List<TwoLevelCounter<TKey1, TKey2>> counters)
        {
            TwoLevelCounter<TKey1, TKey2> result = new TwoLevelCounter<TKey1, TKey2>();
            foreach (TwoLevelCounter<TKey1, TKey2> current in counters)
            {
                result.Add(current);
            }
            return result;
        }
    }
}
