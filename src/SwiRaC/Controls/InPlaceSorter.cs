namespace SwiRaC.Controls
{
    /// <summary>
    /// Sorts a list in place by a comparer.
    /// </summary>
    public static class InPlaceSorter<T>
    {
        public static void Sort(System.Collections.Generic.IList<T> items, System.Collections.Generic.IComparer<T> comparer)
        {
            var sorted = new System.Collections.Generic.List<T>(items);
            sorted.Sort(comparer);
            for (int i = 0; i < sorted.Count; i++)
            {
                items[i] = sorted[i];
            }
        }
    }
}
