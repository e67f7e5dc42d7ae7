/*
 * Small sequence helpers: Do runs an action on each element, or only on those a predicate accepts,
 * and Filter yields the matching elements. A second extension copies a
 * RuntimeServicePropertyCollection, in index order, into a new array of ServiceProperty name/value
 * pairs.
 */
using System;
using System.Collections.Generic;
using Connect.Client.ClientFramework.Core.Configuration;
using Connect.Client.ClientFramework.Core.Services;

namespace Connect.Client.ClientFramework.Core.Extensions
{
    internal static class Actions
    {
        public static void Do<T>(this IEnumerable<T> theCollection, Action<T> doOperation)
        {
            foreach (T item in theCollection)
            {
                doOperation(item);
            }
        }

        public static void Do<T>(this IEnumerable<T> theCollection, Predicate<T> predicate, Action<T> doOperation)
        {
            foreach (T item in theCollection)
            {
                if (predicate(item)) { doOperation(item); }
            }
        }

        public static IEnumerable<T> Filter<T>(IEnumerable<T> sequence, Predicate<T> predicate)
        {
            // Nothing is tested until the caller enumerates the result, and each new enumeration
            // runs the predicate again.
            foreach (T item in sequence)
                if (predicate(item))
                    yield return item;
        }
    }

    public static class ServicePropertyCollectionExtension
    {
        public static ServiceProperty[] ToArray(this RuntimeServicePropertyCollection propColl)
        {
            var result = new ServiceProperty[propColl.Count];
            for(int i=0;i<propColl.Count;i++)
            {
                result[i] = new ServiceProperty(propColl[i].Name, propColl[i].Value);
            }

            return result;
        }
    }
}
