/*
 * Keeps a one-to-one mapping between two sets of values, so either side can be looked up from the
 * other. TryAdd writes both internal dictionaries together, so each stays the mirror of the other,
 * while each lookup reads only one of them. Both dictionaries treat string keys alike regardless
 * of case, so "Pipe" and "PIPE" count as the same key.
 */
using System;
using System.Collections.Generic;

namespace Connect.Service.Contracts
{
    public class BiDirectionalDictionary<TFirst, TSecond>
    {
        private IDictionary<TFirst, TSecond> firstToSecond = new Dictionary<TFirst, TSecond>(new CaseInsensitiveStringComparare<TFirst>());
        private IDictionary<TSecond, TFirst> secondToFirst = new Dictionary<TSecond, TFirst>(new CaseInsensitiveStringComparare<TSecond>());

        public bool TryAdd(TFirst first, TSecond second)
        {
            // If either value is already present, the pair is rejected and nothing is written,
            // which keeps the mapping one-to-one.
            if (firstToSecond.ContainsKey(first) || secondToFirst.ContainsKey(second))
            {
                return false;
            }

            firstToSecond.Add(first, second);
            secondToFirst.Add(second, first);

            return true;
        }

        public bool TryGetByFirst(TFirst first, out TSecond second)
        {
            return firstToSecond.TryGetValue(first, out second);
        }

        public bool TryGetBySecond(TSecond second, out TFirst first)
        {
            return secondToFirst.TryGetValue(second, out first);
        }
    }

    /// <summary>
    /// For string type arguments, equality is ordinal and ignores case. GetHashCode lowercases
    /// strings so that values Equals treats as equal land in the same bucket. Other types use their
    /// own Equals and GetHashCode.
    /// </summary>
    internal class CaseInsensitiveStringComparare<T> : IEqualityComparer<T>
    {
        public bool Equals(T x, T y)
        {
            if(x.GetType() == typeof(string))
            {
                return String.Equals(x.ToString(), y.ToString(), StringComparison.OrdinalIgnoreCase);
            }

            return x.Equals(y);
        }

        public int GetHashCode(T obj)
        {
            if (obj.GetType() == typeof(string))
            {
                return obj.ToString().ToLower().GetHashCode();
            }

            return obj.GetHashCode();
        }
    }
}
