using System;
using System.Collections.Generic;

namespace QUADATO.Harness.Common.Extensions
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Runs the action on every item of the sequence, in order.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (T item in items)
                action(item);
        }
    }
}
