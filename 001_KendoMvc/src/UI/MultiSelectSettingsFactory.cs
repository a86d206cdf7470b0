/*
 * Serializes the multi-select tag mode to its lowercase client string and holds the prefix and
 * suffix icon settings that become option dictionaries for the widget. The tag-mode switch lives
 * in the nullable overload, and the non-nullable one casts and delegates to it. The two icon
 * classes share the same logic: Serialize calls the overridable SerializeSettings, and only values
 * that are set become keys.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Text.Json.Nodes;

    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;

    internal static class MultiSelectTagModeExtensions
    {
        internal static string Serialize(this MultiSelectTagMode? value)
        {
            if (value.HasValue)
            {
                switch(value.GetValueOrDefault())
                {
                    case MultiSelectTagMode.Multiple: return "multiple";
                    case MultiSelectTagMode.Single: return "single";
                }
            }
            // An unmapped value falls back to its enum name or number, and a null tag mode returns
            // null through the null-conditional call.
            return value?.ToString();
        }
        internal static string Serialize(this MultiSelectTagMode value)
        {
            return Serialize((MultiSelectTagMode?)value);
        }
    }

    public class MultiSelectPrefixOptionsIconSettings
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Name { get; set; }

        public IconVariant? Variant { get; set; }

        /// <summary>
        /// Owning multi-select reference; SerializeSettings does not emit it.
        /// </summary>
        public MultiSelect MultiSelect { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // Both checks leave keys out rather than writing nulls; for example, a null Name with
            // Variant set yields a dictionary holding only "variant".
            if (Name?.HasValue() == true)
            {
                result["name"] = Name;
            }
            if (Variant.HasValue)
            {
                result["variant"] = Variant.Serialize();
            }

            return result;
        }
    }

    public class MultiSelectSuffixOptionsIconSettings
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Name { get; set; }

        public IconVariant? Variant { get; set; }

        public MultiSelect MultiSelect { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Name?.HasValue() == true)
            {
                result["name"] = Name;
            }
            if (Variant.HasValue)
            {
                result["variant"] = Variant.Serialize();
            }

            return result;
        }
    }
}
