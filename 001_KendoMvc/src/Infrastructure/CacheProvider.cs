namespace Kendo.Mvc.Infrastructure
{
    using Microsoft.Extensions.Caching.Memory;

    /// <summary>
    /// Keeps the values in the application's memory cache, where KendoDeferredScriptsMiddleware
    /// finds them.
    /// </summary>
    public class CacheProvider : ICacheProvider
    {
        private readonly IMemoryCache cache;

        public CacheProvider(IMemoryCache cache)
        {
            this.cache = cache;
        }

        public void Insert(string key, object value)
        {
            cache.Set(key, value);
        }
    }
}
