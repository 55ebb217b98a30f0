using System;
using System.Collections.Generic;
using RvtCSBasic.General;

/// <summary>
/// The sequence helpers under the names the circuit code uses: hand on to IEnumerableExtensions.
/// </summary>
public static class SequenceHelpers
{
    public static void ForEach<TSource>(IEnumerable<TSource> source, Action<TSource> action) => source.ForEach(action);

    public static bool HasSingleItem<TSource>(IEnumerable<TSource> source) => source.HasSingleItem();

    /// <summary>The sequence with the item put in front.</summary>
    public static IEnumerable<TSource> Prepend<TSource>(IEnumerable<TSource> source, TSource item) => System.Linq.Enumerable.Prepend(source, item);
}
