namespace Connectivity.Request.Runtime.Util
{
    using System;
    using System.Collections.Generic;
    using System.Threading;

    /// <summary>
    /// A cache utility object to cache arbitrary objects and provide expiration benefits.
    /// You can cache
    /// arbitrary objects and provide a 'sliding' or 'absolute' time-based expirations for objects stored in the
    /// cache. The cache returns the object originally stored.
    /// </summary>
    /// <seealso cref="System.Web.Caching.Cache"/>
    /// <example>
    /// <code>
    /// Cache cacheObject = new Cache();
    ///
    /// string key = "1";
    /// object value = "value 1";
    ///
    /// cacheObject.Insert(key, value, null, null, new TimeSpan(0, 0, 1));
    /// object resultFromCache = cacheObject.Get(key);
    ///
    /// // The below test shows that the result value from the cache is non-null and exists in the cache.
    /// Assert.IsNotNull(resultFromCache);
    /// Assert.IsTrue(cacheObject.Contains(key));
    ///
    /// // Wait for one full second. The cache item will expire in this 1 second as 
    /// // we requested it to do during the 
    /// // insert call.
    /// Thread.Sleep(1000);
    ///
    /// // The below test ensures that the cache does not have the Key value present anymore.
    /// Assert.IsFalse(cacheObject.Contains(key));
    /// Assert.IsNull(cacheObject.Get(key));
    /// </code>
    /// </example>
    public class Cache
    {
        /// <summary>
        /// A wrapper class for cached item. It stores the object wrapped within along with additional 
        /// extended information to utilize the expiration semantics.
        /// </summary>
        [Serializable]
        private class CacheItem
        {
            private object m_cachedObject;
            private DateTime m_absoluteExpiration;
            private TimeSpan m_slidingExpiration;
            private DateTime m_lastAccessTime;
            private List<string> m_cacheKeyDependents = new List<string>();

            public CacheItem(object cachedObjectParam, DateTime absoluteExpirationParam, TimeSpan slidingExpirationParam)
            {
                this.m_cachedObject = cachedObjectParam;
                this.m_absoluteExpiration = absoluteExpirationParam;
                this.m_slidingExpiration = slidingExpirationParam;
                this.m_lastAccessTime = DateTime.Now;
            }

            /// <summary>
            /// Gets a value indicating whether the cache item has expired or not.
            /// </summary>
            /// <value>Gets a value indicating whether the cache item has expired.</value>
            public bool HasExpired
            {
                get
                {
                    DateTime currentTime = DateTime.Now;
                    // An item uses either a sliding or an absolute expiration, never both; Insert
                    // rejects both being set.
                    if (m_slidingExpiration != Cache.NoSlidingExpiration)
                    {
                        // Sliding expiration - remove if they have been un-accessed for a amount of time, the sliding window
                        return (currentTime - this.m_lastAccessTime) > this.m_slidingExpiration;
                    }
                    else
                    {
                        // Absolute expiration
                        return (this.m_absoluteExpiration != Cache.NoAbsoluteExpiration && currentTime > this.m_absoluteExpiration);
                    }
                }
            }

            /// <summary>
            /// Gets the object that is stored underneath this 'cache' wrap.
            /// </summary>
            public object CachedObject
            {
                get
                {
                    // Each read moves the sliding window forward, and this write happens while
                    // callers hold only a reader lock.
                    this.m_lastAccessTime = DateTime.Now;
                    return this.m_cachedObject;
                }
            }

            /// <summary>
            /// Adds a dependnet cache key to the current collection of cache items.
            /// </summary>
            /// <param name="key">The new 'dependent cache key'.</param>
            public void AddDependent(string key)
            {
                // A dependent is added only once, so a cascade removes each child one time.
                if (!this.m_cacheKeyDependents.Contains(key))
                {
                    this.m_cacheKeyDependents.Add(key);
                }
            }

            public List<string> Dependents
            {
                get { return m_cacheKeyDependents; }
            }
        }

        /// <summary>
        /// Exposes the 'timer' callback to remove invalid cache items.
        /// </summary>
        /// <param name="state"></param>
        private void OnCheckForCacheExpirations(object state)
        {
            // Expired keys are gathered under the reader lock first and removed afterwards,
            // because Remove takes the lock itself.
            List<string> keysToRemove = new List<string>();
            this.m_locked.AcquireReaderLock(INFINITE);
            try
            {
                foreach (KeyValuePair<string, CacheItem> cachedObject in this.m_cacheDictionary)
                {
                    if (cachedObject.Value.HasExpired)
                    {
                        keysToRemove.Add(cachedObject.Key);
                    }
                }
            }
            finally
            {
                this.m_locked.ReleaseReaderLock();
            }

            foreach (string keyToRemove in keysToRemove)
            {
                this.Remove(keyToRemove);
            }
        }

        private const int INFINITE = -1;

        /// <summary>
        /// A constant value for an 'absolutely expired' object. So 'Insert()' with this argument will
        /// make the object cached persist the atmost for the key to be valid in the cache.
        /// </summary>
        public static readonly DateTime NoAbsoluteExpiration = DateTime.MaxValue;

        /// <summary>
        /// A constant value for a 'never expiring' object.  So 'Insert()' with this argument will make the
        /// object cached persist whilst the key is valid in the cache.
        /// </summary>
        public static readonly TimeSpan NoSlidingExpiration = TimeSpan.MaxValue;
        
        /// <summary>
        /// The expiration check trigger duration. Set to 3 minutes.
        /// </summary>
        private const int ExpiritionCheckDuration = 180000;

        private Timer m_timer;
        private Dictionary<string, CacheItem> m_cacheDictionary = new Dictionary<string, CacheItem>();
        private ReaderWriterLock m_locked = new ReaderWriterLock();

        /// <summary>
        /// Initializes a new instance of the <see cref="Cache"/> class.
        /// </summary>
        public Cache()
        {
            // Expired items stay in the dictionary until the timer runs every 3 minutes, but
            // Contains and Get already treat them as missing.
            m_timer = new Timer(this.OnCheckForCacheExpirations, null, ExpiritionCheckDuration, ExpiritionCheckDuration);
        }

        /// <summary>
        /// Determine whether the cache contains a specific key.
        /// </summary>
        /// <param name="key">The key to check.</param>
        /// <returns>True if found; false otherwise.</returns>
        public bool Contains(string key)
        {
            this.m_locked.AcquireReaderLock(INFINITE);
            try
            {
                bool hasFound = this.m_cacheDictionary.ContainsKey(key);
                if (hasFound)
                {
                    // Don't leak
                    hasFound = !this.m_cacheDictionary[key].HasExpired;
                }
                return hasFound;
            }
            finally
            {
                this.m_locked.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Retrieve a cache-stored object by using it's associated key.
        /// </summary>
        /// <param name="key">The key to look.</param>
        /// <returns>The cached object. Null if not found.</returns>
        public object Get(string key)
        {
            this.m_locked.AcquireReaderLock(INFINITE);
            try
            {
                CacheItem cacheItem = GetCacheItemInternal(key);
                return (cacheItem != null ? cacheItem.CachedObject : null);
            }
            finally
            {
                this.m_locked.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Removes the cache item for the specified key, if such a key exists.
        /// </summary>
        /// <param name="key">The key to remove.</param>
        public void Remove(string key)
        {
            // Takes a reader lock only; RemoveInternal upgrades it to a writer lock when there is
            // something to remove.
            this.m_locked.AcquireReaderLock(INFINITE);
            try
            {
                this.RemoveInternal(key);
            }
            finally
            {
                this.m_locked.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Inserts an object into the cache.
        /// This method can be used to create a collection of dependent cache items for a
        /// root cache item. This also provides an extended semantic to provide expirations 
        /// either of 'absolute' or 'sliding' 
        /// </summary>
        /// <param name="key">The key to reference an object in the cache with. </param>
        /// <param name="current">The object to store in the cache.</param>
        /// <param name="dependencyKeys">Marks any dependent cache items associated with this cached item.</param>
        /// <param name="absoluteExpiration">
        /// The time at which the inserted object
        /// expires and is removed from the cache.
        /// </param>
        /// <param name="slidingExpiration">
        /// Determines how long the object should be kept in the cache after
        /// the last access.
        /// </param>
        public void Insert(string key, object current, string[] dependencyKeys, Nullable<DateTime> absoluteExpiration,
            Nullable<TimeSpan> slidingExpiration)
        {
            // A null value is ignored, so a null can never be stored or reported as cached.
            if (current == null)
            {
                return;
            }

            DateTime absTime = absoluteExpiration.HasValue ? absoluteExpiration.Value : NoAbsoluteExpiration;
            TimeSpan slidingTime = slidingExpiration.HasValue ? slidingExpiration.Value : NoSlidingExpiration;
            // Both expirations at once are rejected; setting neither gives an item that never
            // expires.
            if (slidingTime != NoSlidingExpiration && absTime != NoAbsoluteExpiration)
            {
                throw new ArgumentException("The absoluteExpiration and slidingExpiration parameters are both set for the item you are trying to add to the Cache.");
            }

            // We don't want dirty reads to happen here, so a writer lock
            this.m_locked.AcquireWriterLock(INFINITE);

            try
            {
                bool shouldInsert = true;
                List<CacheItem> dependentKeys = new List<CacheItem>();
                // Check for dependencies - only if all dependency keys are still valid do we really even want them
                if (dependencyKeys != null)
                {
                    // If any dependency key is missing or expired, the item is not inserted and
                    // nothing is reported.
                    for (int nIdx = 0; nIdx < dependencyKeys.Length; nIdx++)
                    {
                        CacheItem dependentItem = GetCacheItemInternal(dependencyKeys[nIdx]);
                        if (dependentItem == null)
                        {
                            shouldInsert = false;
                            dependentKeys.Clear();
                            break;
                        }

                        dependentKeys.Add(dependentItem);
                    }
                }

                if (shouldInsert)
                {
                    // Now we add the item to the cache
                    CacheItem newItem = new CacheItem(current, absTime, slidingTime);

                    // Remove any pre-existing key.  We prevent this from happening outside of the lock because of potential
                    // deadlock situations due to lock ordering of CacheItems
                    if (this.m_cacheDictionary.ContainsKey(key))
                    {
                        this.RemoveWithDependentsInternal(key);
                    }

                    // Drop any earlier links from other items to this key
                    foreach (CacheItem cachedItem in this.m_cacheDictionary.Values)
                    {
                        cachedItem.Dependents.Remove(key);
                    }

                    this.m_cacheDictionary.Add(key, newItem);

                    // And link it to dependents
                    foreach (CacheItem dependentCacheItem in dependentKeys)
                    {
                        dependentCacheItem.AddDependent(key);
                    }
                }
            }
            finally
            {
                this.m_locked.ReleaseWriterLock();
            }
        }

        // Private members
        private void RemoveWithDependentsInternal(string key)
        {
            CacheItem curItem;
            if (this.m_cacheDictionary.TryGetValue(key, out curItem))
            {
                this.m_cacheDictionary.Remove(key);
                foreach (string childKey in curItem.Dependents)
                {
                    this.RemoveWithDependentsInternal(childKey);
                }
            }
        }

        private CacheItem GetCacheItemInternal(string key)
        {
            CacheItem retItem = null;
            if (this.m_cacheDictionary.ContainsKey(key))
            {
                retItem = this.m_cacheDictionary[key];
                if (retItem.HasExpired)
                {
                    retItem = null;
                }
            }
            return retItem;
        }

        private void RemoveInternal(string key)
        {
            if (this.m_cacheDictionary.ContainsKey(key))
            {
                CacheItem curItem;
                // We have something to delete, so insure a writer lock before doing so
                LockCookie writerCookie = this.m_locked.UpgradeToWriterLock(INFINITE);
                try
                {
                    if (!this.m_cacheDictionary.TryGetValue(key, out curItem) || !this.m_cacheDictionary.Remove(key))
                    {
                        // Key doesn't exist in the dictionary.  RemoveInternal may have been called
                        // simultaneously from a different thread after the ContainsKey check above.
                        // This is perfectly harmless, but need to be careful to not use
                        // curItem.Dependents below if curItem is null.
                        curItem = null;
                    }
                }
                finally
                {
                    // The downgrade comes before the cascade, so each child Remove takes its own
                    // nested reader lock.
                    this.m_locked.DowngradeFromWriterLock(ref writerCookie);
                }

                if (curItem != null)
                {
                    foreach (string childKey in curItem.Dependents)
                    {
                        // Perform a cascade removal of children
                        Remove(childKey);
                    }
                }
            }
        }
    }
}
