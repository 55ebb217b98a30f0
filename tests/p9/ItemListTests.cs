using System;
using JDHJJHJNHMPDDBMPJFELIPJPJEBNMJJBKCOC;
using Xunit;

namespace Tests.P9
{
    /// <summary>
    /// The typed list: inserting may go up to the end, reading only up to the last item.
    /// </summary>
    public class ItemListTests
    {
        private sealed class Item : AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH
        {
        }

        [Fact]
        public void InsertAtTheEndIsAllowedReadingThereIsNot()
        {
            var first = new Item();
            var last = new Item();
            var list = new ItemList(1);
            list.Add(first);
            list.Insert(1, last);
            Assert.Equal(1, list.IndexOf(last));
            Assert.Throws<ArgumentOutOfRangeException>(() => list[2]);
            Assert.Throws<ArgumentOutOfRangeException>(() => list.Insert(3, new Item()));
            list.Remove(first);
            Assert.Same(last, list[0]);
        }

        [Fact]
        public void ReadOnlyViewClonesToACopyOfItsList()
        {
            var item = new Item();
            var list = new ItemList();
            list.Add(item);
            var copy = (ItemList)ItemList.ReadOnly(list).Clone();
            Assert.Equal(1, copy.Count);
            Assert.Same(item, copy[0]);
        }
    }
}
