/*
 * Wraps one process-wide in-memory cache behind static methods, and every entry gets an absolute
 * expiry. The first Set creates the cache. Before that, Get returns default, TryGetValue returns
 * false and Remove does nothing.
 */
using Microsoft.Extensions.Caching.Memory;
using System;

namespace CalveTix.GALLALIA.Helpers
{
    public static class CacheHelper
    {
        /// <summary>
        /// Public and shared by all callers. It stays null until the first Set.
        /// </summary>
        public static IMemoryCache _cache;

        public static void Set<T>(string key, T value, DateTimeOffset absoluteExpiry)
        {
            if (_cache == null)
            {
                var cacheOptions = new MemoryCacheOptions();
                _cache = new MemoryCache(cacheOptions);
            }

            // Set cache options.
            var cacheEntryOptions = new MemoryCacheEntryOptions
            {
                AbsoluteExpiration = absoluteExpiry
            };

            _cache.Set(key, value, cacheEntryOptions);
        }

        public static T Get<T>(string key)
        {
            if (_cache == null)
            {
                return default;
            }

            // A missing or expired key yields default(T), so a stored default value looks the same
            // as an absent one.
            return !_cache.TryGetValue(key, out T value) ? default : value;
        }

        public static bool TryGetValue<T>(string key, out T value)
        {
            value = default;

            return _cache != null && _cache.TryGetValue(key, out value);
        }

        public static void Remove(string key)
        {
            _cache?.Remove(key);
        }
    }
}
