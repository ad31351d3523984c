using System;
using System.Linq;

namespace QUASALIA.B3ClientService.Utils
{
    public static class UrlUtil
    {
        /// <summary>
        /// The value of key in a query text such as "a=1&amp;code=X" (or a whole address with
        /// one); null when the key is absent.
        /// </summary>
        public static string GetValueByKey(string key, string queryText)
        {
            var query = queryText.Substring(queryText.LastIndexOf('?') + 1);
            var pair = query.Split('&').FirstOrDefault(x => x.StartsWith(key + "=", StringComparison.Ordinal));
            return pair == null ? null : Uri.UnescapeDataString(pair.Substring(key.Length + 1));
        }
    }
}
