/*
 * Equality comparer that compares strings case-insensitively and uses the value's own Equals and
 * GetHashCode for any other type.
 */
using System;
using System.Collections.Generic;

namespace Connect.Service.Contracts
{
    class CaseInsensitiveStringComparare<T> : IEqualityComparer<T>
    {
        public bool Equals(T x, T y)
        {
            if (x.GetType() == typeof(string))
            {
                return String.Equals(x.ToString(), y.ToString(), StringComparison.OrdinalIgnoreCase);
            }
            else
            {
                return x.Equals(y);
            }
        }

        public int GetHashCode(T obj)
        {
            if (obj.GetType() == typeof(string))
            {
                // Hashing the lowercased text puts strings that differ only in case on the same
                // hash code, as Equals requires.
                return obj.ToString().ToLower().GetHashCode();
            }

            return obj.GetHashCode();
        }
    }
}
