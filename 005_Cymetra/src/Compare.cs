/*
 * Builds equality comparers that judge items by a key taken from each item, and uses them to drop
 * items whose keys repeat in a sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cymetra
{
    public static class Compare
    {
        private class DelegateComparer<T, TIdentity> : IEqualityComparer<T>
        {
            private readonly Func<T, TIdentity> identitySelector;

            public DelegateComparer(Func<T, TIdentity> identitySelector)
            {
                this.identitySelector = identitySelector;
            }

            public bool Equals(T x, T y)
            {
                // object.Equals treats two null keys as equal and a null key as different from any
                // non-null key; otherwise it calls the key's own Equals.
                return object.Equals(identitySelector(x), identitySelector(y));
            }

            public int GetHashCode(T obj)
            {
                TIdentity identity = identitySelector(obj);
                // Null keys share hash 0, consistent with Equals counting two null keys as equal.
                return identity == null ? 0 : identity.GetHashCode();
            }
        }

        public static IEnumerable<T> DistinctBy<T, TIdentity>(this IEnumerable<T> source, Func<T, TIdentity> identitySelector)
        {
            // Distinct is lazy, so the selector runs only when the result is enumerated, and it
            // may run more than once per element.
            return source.Distinct(By(identitySelector));
        }

        public static IEqualityComparer<TSource> By<TSource, TIdentity>(Func<TSource, TIdentity> identitySelector)
        {
            return new DelegateComparer<TSource, TIdentity>(identitySelector);
        }
    }
}
