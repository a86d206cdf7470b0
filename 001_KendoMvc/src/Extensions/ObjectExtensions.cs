namespace Kendo.Mvc.Extensions
{
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.AspNetCore.Routing;

    public static class ObjectExtensions
    {
        /// <summary>
        /// The public properties of an (anonymous) object as a dictionary; a dictionary is copied.
        /// </summary>
        public static IDictionary<string, object> ToDictionary(this object value)
        {
            return new RouteValueDictionary(value);
        }

        /// <summary>
        /// The public properties of an (anonymous) object as name/text pairs.
        /// </summary>
        public static IDictionary<string, string> ToStringDictionary(this object value)
        {
            return value.ToDictionary().ToDictionary(pair => pair.Key, pair => pair.Value?.ToString());
        }
    }
}
