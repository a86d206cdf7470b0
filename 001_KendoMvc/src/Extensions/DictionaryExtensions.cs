namespace Kendo.Mvc.Extensions
{
    using System.Collections.Generic;
    using System.Linq;

    public static class DictionaryExtensions
    {
        /// <summary>
        /// Copies every entry of <paramref name="source"/> into <paramref name="instance"/>,
        /// replacing the entries with the same key.
        /// </summary>
        public static void Merge(this IDictionary<string, object> instance, IDictionary<string, object> source)
        {
            foreach (var pair in source)
            {
                instance[pair.Key] = pair.Value;
            }
        }

        /// <summary>
        /// Appends <paramref name="value"/> to the entry's value after <paramref name="separator"/>,
        /// or sets it when the key has no value yet.
        /// </summary>
        public static void AppendInValue(this IDictionary<string, object> instance, string key, string separator, object value)
        {
            if (instance.TryGetValue(key, out var current) && current != null && current.ToString().Length > 0)
            {
                instance[key] = current + separator + value;
            }
            else
            {
                instance[key] = value.ToString();
            }
        }

        /// <summary>
        /// Joins the declarations whose flag is true into a style string: "width: 10px;gap: 2px;".
        /// </summary>
        public static string ToStyleString(this IDictionary<string, bool> declarations)
        {
            return string.Concat(declarations.Where(d => d.Value).Select(d => d.Key + ";"));
        }
    }
}
