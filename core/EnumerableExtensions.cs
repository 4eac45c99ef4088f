using System;
using System.Collections.Generic;

namespace Dalrovio.Core
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Keeps the first item of each key, in the order of the source.
        /// </summary>
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            var seenKeys = new HashSet<TKey>();
            foreach (TSource item in source)
            {
                if (seenKeys.Add(keySelector(item)))
                {
                    yield return item;
                }
            }
        }
    }
}
