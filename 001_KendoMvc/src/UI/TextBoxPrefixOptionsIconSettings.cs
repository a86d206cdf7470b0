/*
 * Collects the icon name and variant of a text box's prefix adornment. SerializeSettings writes
 * "name" only for a non-empty name and "variant" only when one is chosen, so nothing set yields an
 * empty dictionary. Serialize simply forwards to that virtual method.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The icon of the prefix adornment of a text box.
    /// </summary>
    public class TextBoxPrefixOptionsIconSettings<T>
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Name { get; set; }

        public IconVariant? Variant { get; set; }

        public TextBox<T> TextBox { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }

            if (Variant.HasValue)
            {
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }
}
