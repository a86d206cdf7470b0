/*
 * Collects the icon name and variant of a text area's suffix adornment and serializes only the
 * ones that were set into a dictionary, so an empty result means no icon options. Serialize defers
 * to the virtual SerializeSettings, which a subclass can extend.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The icon of the suffix adornment of a text area.
    /// </summary>
    public class TextAreaSuffixOptionsIconSettings
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Name { get; set; }

        public IconVariant? Variant { get; set; }

        public TextArea TextArea { get; set; }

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
