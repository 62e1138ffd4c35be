/*
 * Keeps one cache per element type in a shared list, creating it on first request and returning
 * the same instance on later requests. A retention time from the default property is applied only
 * when a cache is created, so the overload taking a retention swaps the default around the lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZALVATIA.Common.Shared.Models.Cache;
using ZALVATIA.Common.Shared.Models.Cache.Interfaces;
using ZALVATIA.Common.Shared.Services.Interfaces;

namespace ZALVATIA.Common.Services.Cache
{
    public class CacheProviderService : ICacheProviderService
    {
        private readonly IList<object> _cachelist;

        public TimeSpan DefaultCacheRetentionTime { get; set; } = TimeSpan.Zero;

        public CacheProviderService()
        {
            _cachelist = new List<object>();
        }

        public ICache<T> GetCache<T>() where T : class
        {
            ICache<T> result = null;

            if (_cachelist.Any(e => e.GetType().Equals(typeof(Cache<T>))))
            {
                result = (ICache<T>)_cachelist.SingleOrDefault(e => e.GetType().Equals(typeof(Cache<T>)));
            }
            else
            {
                result = new Cache<T>();

                _cachelist.Add(result);

                // Zero counts as no default, so SetRetentionTime is not called and the new cache
                // keeps its own initial retention.
                if (!DefaultCacheRetentionTime.Equals(TimeSpan.Zero))
                {
                    result.SetRetentionTime(DefaultCacheRetentionTime);
                }
            }

            return result;
        }

        public ICache<T> GetCache<T>(TimeSpan retention) where T : class
        {
            // An existing cache keeps its retention; the passed value only affects a cache created
            // by this call, and the previous default is restored afterwards.
            TimeSpan defaultRetention = DefaultCacheRetentionTime;
            DefaultCacheRetentionTime = retention;
            ICache<T> result = GetCache<T>();
            DefaultCacheRetentionTime = defaultRetention;

            return result;
        }
    }
}
