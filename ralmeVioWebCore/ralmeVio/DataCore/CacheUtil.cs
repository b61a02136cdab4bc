using System;
using System.Web;

namespace ralmeVio.DataCore
{
    /// <summary>
    /// Values kept in the application's cache under a token (one group of entries) and a key.
    /// </summary>
    public class CacheUtil
    {
        private readonly string token;

        public CacheUtil(string token)
        {
            this.token = token;
        }

        /// <summary>
        /// The cached value, or the loader's result, cached when it is not null.
        /// </summary>
        public T GetFromCache<T>(string key, Func<T> loader)
        {
            var cacheKey = token + "|" + key;
            var value = HttpRuntime.Cache[cacheKey];
            if (value == null)
            {
                value = loader();
                if (value != null)
                    HttpRuntime.Cache.Insert(cacheKey, value);
            }
            return (T)value;
        }
    }

    public static class CacheUtil<T>
    {
        /// <summary>
        /// The token of a group of entries named for T and name.
        /// </summary>
        public static string AsToken(string name)
        {
            return typeof(T).FullName + ":" + name;
        }
    }
}
