/*
 * Builds the icon option dictionary for a ComboBox suffix with the same shape as the prefix
 * settings: "name" and "variant" keys are present only when their properties are set.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Kendo.Mvc.UI.Fluent;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class ComboBoxSuffixOptionsIconSettings
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Name { get; set; }

        public IconVariant? Variant { get; set; }

        /// <summary>
        /// This is not written to the settings dictionary.
        /// </summary>
        public ComboBox ComboBox { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // The comparison with true makes a null Name count as unset instead of throwing.
            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }

            if (Variant.HasValue)
            {
                // This runs only when Variant has a value, so a null Variant never writes a
                // "variant" key.
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }
}
