/*
 * Sorts a list in place by insertion: each element is lifted out, and larger predecessors shift
 * one slot right until its position is found.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UserInterface
{
    public static class InsertionSorter<T>
    {
        public static void Sort(IList<T> list, IComparer<T> comparer)
        {
            Common.Guard.ArgumentNotNull(list);

            for (int count = list.Count, i = 1; i < count; i++)
            {
                T item = list[i];

                int j = i - 1;
                // The strict "> 0" stops at equal items, so equal elements keep their original
                // order and the sort is stable.
                for (; j >= 0 && comparer.Compare(list[j], item) > 0; j--)
                {
                    list[j + 1] = list[j];
                }

                list[j + 1] = item;
            }
        }
    }
}
