/*
 * Small LINQ-style helpers for sequences, plus PartitionResult, which holds the two halves
 * produced by Partition.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Concurrent;
using Autodesk.Revit.DB;
namespace RvtCSBasic.General
{
    public static class IEnumerableExtensions
    {
        /// <summary>
        /// Reads at most two elements, so it returns true only for exactly one item; an empty or
        /// two-item sequence gives false.
        /// </summary>
        public static bool HasSingleItem<TSource>(this IEnumerable<TSource> source)
        {
            IEnumerator<TSource> enumerator = source.GetEnumerator();
            return enumerator.MoveNext() && !enumerator.MoveNext();
        }
        public static IEnumerable<T> StartWith<T>(this IEnumerable<T> source, T element)
        {
            // Deferred: the element is yielded first and the source is read only when enumeration
            // reaches it.
            return ToSingleEnumerable(element).Concat(source);
        }
        static IEnumerable<T> ToSingleEnumerable<T>(T element)
        {
            yield return element;
        }
        /// <summary>
        /// Splits the items by predicate, for example odd on {1,2,3}, giving True {1,3} and False
        /// {2}.
        /// </summary>
        public static PartitionResult<TSource> Partition<TSource>(this IEnumerable<TSource> source, Func<TSource, bool> predicate)
        {
            var groups = source.GroupBy(predicate);

            var group = groups.FirstOrDefault(item => item.Key);

            // A side with no matching items gets an empty list instead of null.
            var trueItems = (IEnumerable<TSource>)group ?? new List<TSource>();

            group = groups.FirstOrDefault(item => !item.Key);

            return new PartitionResult<TSource>(trueItems, (IEnumerable<TSource>)group ?? new List<TSource>());
        }
        public static void ForEach<TSource>(this IEnumerable<TSource> source, Action<TSource> action)
        {
            foreach (TSource item in source)
            {
                action(item);
            }
        }
        public static bool IsNullOrEmpty<TSource>(this IEnumerable<TSource> source)
        {
            // A null source counts as empty, and only the first element is requested.
            return source == null || !source.GetEnumerator().MoveNext();
        }
    }
    public class PartitionResult<T>
    {
        public IEnumerable<T> True { get; private set; }
        public IEnumerable<T> False { get; private set; }
        public PartitionResult(IEnumerable<T> trueItems, IEnumerable<T> falseItems)
        {
            True = trueItems;

            False = falseItems;
        }
    }
}
