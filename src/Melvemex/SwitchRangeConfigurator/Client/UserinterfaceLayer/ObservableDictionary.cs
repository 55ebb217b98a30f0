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

        public void AddRange(IEnumerable<KeyValuePair<TKey, TValue>> pairs)
        {
            foreach (KeyValuePair<TKey, TValue> pair in pairs)
            {
                Add(pair);
            }
        }

        public static implicit operator ObservableDictionary<TKey, TValue>(SortedDictionary<TKey, TValue> dictionary)
        {
            return new ObservableDictionary<TKey, TValue>(dictionary);
        }
    }
}
