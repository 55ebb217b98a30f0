using System.Collections.Generic;
using System.ComponentModel;
using ItemCollections;
using Xunit;

namespace Tests.Misc
{
    /// <summary>
    /// A collection passes on its items' property changes.
    /// </summary>
    public class ItemObservableCollectionTests
    {
        private class Item : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public void Change(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        [Fact]
        public void ChangedItemIsTheSource()
        {
            var first = new Item();
            var second = new Item();
            var items = new ItemObservableCollection<Item>(new List<Item> { first, second });
            object source = null;
            items.ItemPropertyChanged += (sender, e) => source = sender;

            second.Change("Name");

            Assert.Same(second, source);
        }
    }
}
