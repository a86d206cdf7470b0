namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    public static class JsonObjectExtensions
    {
        /// <summary>
        /// The options of each item, in order (an array on the client).
        /// </summary>
        public static IEnumerable<IDictionary<string, object>> ToJson(this IEnumerable<JsonObject> items)
        {
            return items.Select(item => item.ToJson()).ToList();
        }
    }
}
