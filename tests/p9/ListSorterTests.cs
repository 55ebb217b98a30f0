using System;
using System.Collections.Generic;
using LNHLJNEFFOMFGHLKFPLKPICHGJDMOGAHADBI;
using Xunit;

namespace Tests.P9
{
    /// <summary>
    /// Natural sort: numbers inside names compare by value, not by text.
    /// </summary>
    public class ListSorterTests
    {
        [Fact]
        public void NumbersInNamesSortByValue()
        {
            var names = new List<string> { "box 10", "box 9", "box 1" };
            names.Sort(new ListSorter<string>());
            Assert.Equal(new[] { "box 1", "box 9", "box 10" }, names);

            object[] items = { "a10", "a2" };
            Array.Sort(items, new ListSorter());
            Assert.Equal(new object[] { "a2", "a10" }, items);
        }
    }
}
