/*
 * Relays every item's PropertyChanged through one ItemPropertyChanged event, so listeners need not
 * subscribe to each item themselves. Handlers are attached to items given to the constructor and
 * to items added by Add or Replace, and detached on Remove, Replace or Clear. Move changes no
 * handlers, because the same items stay in the list. The event's handler list is changed with
 * compare-and-swap loops, so concurrent subscribers do not overwrite each other.
 */
using System.Linq;

namespace ItemCollections
{
    public class ItemObservableCollection<TItem> : System.Collections.ObjectModel.ObservableCollection<TItem> where TItem : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Backing delegate for ItemPropertyChanged, written only through the CompareExchange loops
        /// below.
        /// </summary>
        private ItemPropertyChangedEventHandler itemPropertyChanged;

        public ItemObservableCollection(System.Collections.Generic.IEnumerable<TItem> items) : base(items)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            // The items copied by the base constructor are subscribed, so the sequence is not
            // enumerated again.
            SubscribeItems(this);
        }

        public delegate void ItemPropertyChangedEventHandler(object source, System.ComponentModel.PropertyChangedEventArgs e);

        public event ItemPropertyChangedEventHandler ItemPropertyChanged
        {
            add
            {
                ItemPropertyChangedEventHandler current = itemPropertyChanged;
                ItemPropertyChangedEventHandler expected;
                // Combine returns a new delegate, and it is stored only if the field still holds
                // the snapshot; if another thread changed the field first, the loop retries from
                // the newer value, so no handler is lost.
                do
                {
                    expected = current;
                    ItemPropertyChangedEventHandler combined = (ItemPropertyChangedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref itemPropertyChanged, combined, expected);
                }
                while (current != expected);
            }
            remove
            {
                ItemPropertyChangedEventHandler current = itemPropertyChanged;
                ItemPropertyChangedEventHandler expected;
                do
                {
                    expected = current;
                    // Removing the last handler gives null, which leaves the field null, so
                    // OnItemPropertyChanged then invokes nothing.
                    ItemPropertyChangedEventHandler remaining = (ItemPropertyChangedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref itemPropertyChanged, remaining, expected);
                }
                while (current != expected);
            }
        }

        protected override void ClearItems()
        {
            // Clear raises a Reset event that carries no OldItems, so OnCollectionChanged cannot
            // detach the handlers; they must be detached here while the items are still in the
            // list.
            UnsubscribeItems(this);
            base.ClearItems();
        }

        protected override void OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                SubscribeItems(e.NewItems);
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
                UnsubscribeItems(e.OldItems);
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Replace)
            {
                UnsubscribeItems(e.OldItems);
                SubscribeItems(e.NewItems);
            }
            // Handlers are updated before listeners run, so a property change made from a
            // CollectionChanged handler on a new item is already relayed.
            base.OnCollectionChanged(e);
        }

        protected virtual void OnItemPropertyChanged(object item, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The source passed on is the item that changed, so listeners can tell which item
            // raised it.
            itemPropertyChanged?.Invoke(item, e);
        }

        private void Item_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnItemPropertyChanged(sender, e);
        }

        private void SubscribeItems(System.Collections.IList items)
        {
            // Null items are skipped. An item added twice gets two handlers, so each of its
            // changes is relayed twice until one copy is removed.
            foreach (System.ComponentModel.INotifyPropertyChanged item in items)
                if (item != null)
                    item.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Item_PropertyChanged);
        }

        private void UnsubscribeItems(System.Collections.IList items)
        {
            foreach (System.ComponentModel.INotifyPropertyChanged item in items)
                if (item != null)
                    item.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(Item_PropertyChanged);
        }
    }
}
