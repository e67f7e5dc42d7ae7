/*
 * Offers sequence helpers that run an action on every element or only on elements matching a
 * predicate, and that lazily yield the matching elements.
 */
namespace Connectivity.Request.Runtime.Util
{
    using System;
    using System.Collections.Generic;

    internal static class Actions
    {
        public static void Do<T>(this IEnumerable<T> theCollection, Action<T> doOperation)
        {
            foreach (T obj in theCollection)
            {
                doOperation(obj);
            }
        }

        public static void Do<T>(this IEnumerable<T> theCollection, Predicate<T> predicate, Action<T> doOperation)
        {
            foreach (T obj in theCollection)
            {
                if (predicate(obj))
                {
                    doOperation(obj);
                }
            }
        }

        /// <summary>
        /// No predicate runs until the result is enumerated, because yield makes this an iterator;
        /// the using disposes the enumerator when enumeration ends or the caller stops early.
        /// </summary>
        public static IEnumerable<T> Filter<T>(IEnumerable<T> sequence, Predicate<T> predicate)
        {
            using (IEnumerator<T> enumer = sequence.GetEnumerator())
            {
                T cur;
                while (enumer.MoveNext())
                {
                    cur = enumer.Current;
                    if (predicate(cur))
                    {
                        yield return cur;
                    }
                }
            }
        }
    }
}
