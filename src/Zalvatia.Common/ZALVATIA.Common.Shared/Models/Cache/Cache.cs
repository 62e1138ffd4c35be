/*
 * Keeps items of one reference type under string keys, stamping each with its UTC insertion time
 * so that Get can treat entries older than the retention as absent.
 */
using System;
using System.Collections.Generic;
using ZALVATIA.Common.Shared.Models.Cache.Interfaces;

namespace ZALVATIA.Common.Shared.Models.Cache
{
    public class Cache<T> : ICache<T> where T : class
    {
        private readonly IDictionary<string, (DateTime, T)> _items;
        /// <summary>
        /// Zero until set, which Get reads as no expiry.
        /// </summary>
        private TimeSpan _retentionTime;

        public Cache()
        {
            _items = new Dictionary<string, (DateTime, T)>();
        }

        public void SetRetentionTime(TimeSpan retention)
        {
            _retentionTime = retention;
        }

        public void Add(string key, T item)
        {
            // Overwrites an existing key and restarts its age.
            _items[key] = (DateTime.UtcNow, item);
        }

        public T Get(string key)
        {
            // Expired entries stay stored but read as null: with 1 ms retention, a read 50 ms
            // after Add returns null.
            if (!_items.TryGetValue(key, out (DateTime, T) entry)
                || (_retentionTime != TimeSpan.Zero && DateTime.UtcNow - entry.Item1 > _retentionTime))
            {
                return null;
            }

            return entry.Item2;
        }
    }
}
