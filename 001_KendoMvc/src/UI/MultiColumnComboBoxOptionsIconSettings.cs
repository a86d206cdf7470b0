/*
 * Holds the icon name and variant for the prefix and suffix icons of a multi-column combo box, and
 * turns them into a key/value dictionary for the widget's client options. Both classes work the
 * same way: Serialize calls the overridable SerializeSettings, which adds only the values that are
 * set, so an icon with nothing set yields an empty dictionary.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Text.Json.Nodes;

    using Kendo.Mvc;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;

    public class MultiColumnComboBoxPrefixOptionsIconSettings
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Name { get; set; }

        public IconVariant? Variant { get; set; }

        /// <summary>
        /// Reference to the owning combo box; SerializeSettings never writes it into the result.
        /// </summary>
        public MultiColumnComboBox MultiColumnComboBox { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // A null Name short-circuits to a non-true result, so the key is left out instead of
            // being written as null.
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

    public class MultiColumnComboBoxSuffixOptionsIconSettings
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Name { get; set; }

        public IconVariant? Variant { get; set; }

        public MultiColumnComboBox MultiColumnComboBox { get; set; }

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
