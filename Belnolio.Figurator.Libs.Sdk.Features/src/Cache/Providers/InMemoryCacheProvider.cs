/*
 * Stores values in a memory cache that each instance creates for itself, so separate providers
 * never share entries; Get returns the type default when a key is missing.
 */
using Belnolio.Figurator.Libs.Shared.Features.Cache.Interfaces;
using Microsoft.Extensions.Caching.Memory;

namespace Belnolio.Figurator.Libs.Sdk.Features.Cache.Providers;

public class InMemoryCacheProvider : ICacheProvider
{
    private readonly IMemoryCache _cache;

    public InMemoryCacheProvider()
    {
        _cache = new MemoryCache(new MemoryCacheOptions());
    }

    public T? Get<T>(string key)
    {
        return _cache.TryGetValue(key, out T value) ? value : default;
    }

    public void Set<T>(string key, T value, TimeSpan? expiresIn = default)
    {
        // A null expiresIn falls back to twelve hours, counted from the moment of this call.
        _cache.Set(key, value, expiresIn ?? TimeSpan.FromHours(12));
    }
}
