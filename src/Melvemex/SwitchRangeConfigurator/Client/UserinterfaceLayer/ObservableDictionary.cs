using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer
{
    /// <summary>
    /// Key/value pairs in order, telling bound views of every change.
    /// </summary>
    public class ObservableDictionary<TKey, TValue> : ObservableCollection<KeyValuePair<TKey, TValue>>
    {
        public ObservableDictionary()
        {
        }

        public ObservableDictionary(IEnumerable<KeyValuePair<TKey, TValue>> pairs) : base(pairs)
        {
        }

        /// <summary>
        /// Setting a key that is not there yet adds it at the end.
        /// </summary>
        public TValue this[TKey key]
        {
            get => this[IndexOfKey(key)].Value;
            set
            {
                int index = IndexOfKey(key);
                if (index < 0)
                {
                    Add(new KeyValuePair<TKey, TValue>(key, value));
                }
                else
                {
                    this[index] = new KeyValuePair<TKey, TValue>(key, value);
                }
            }
        }

        public void AddRange(IEnumerable<KeyValuePair<TKey, TValue>> pairs)
        {
            foreach (KeyValuePair<TKey, TValue> pair in pairs)
            {
                Add(pair);
            }
        }

        private int IndexOfKey(TKey key)
        {
            for (int i = 0; i < Count; i++)
            {
                if (EqualityComparer<TKey>.Default.Equals(this[i].Key, key))
                {
                    return i;
                }
            }
            return -1;
        }

        public static implicit operator ObservableDictionary<TKey, TValue>(SortedDictionary<TKey, TValue> dictionary)
        {
            return new ObservableDictionary<TKey, TValue>(dictionary);
        }
    }
}
