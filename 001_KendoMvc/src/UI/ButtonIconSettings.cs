namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Represents the configurable settings for the icon of the Button.
    /// </summary>
    public class ButtonIconSettings
    {
        /// <summary>
        /// Serializes the settings.
        /// </summary>
        /// <returns>The generated JSON</returns>
        public Dictionary<string, object> Serialize()
        {
            // Public entry point. The work is in the virtual SerializeSettings, so a subclass can
            // add or change keys without changing callers.
            return SerializeSettings();
        }

        /// <summary>
        /// The name of the icon (Font/SVG)
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Sets the variant (color) of the icon.
        /// </summary>
        public IconVariant? Variant { get; set; }

        /// <summary>
        /// Gets the parent Button instance.
        /// </summary>
        public Button Button { get; set; }

        /// <summary>
        /// Serializes the settings.
        /// </summary>
        /// <returns>The generated JSON</returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            // A new dictionary is built on every call. An icon with nothing set serializes to an
            // empty dictionary.
            var result = new Dictionary<string, object>();

            // A null Name yields null here, and "== true" treats that as false, so the key is left
            // out.
            if(Name?.HasValue() == true)
            {
                result["name"] = Name;
            }
            if(Variant != null)
            {
                result["variant"] = Variant.Serialize();
            }

            return result;
        }
    }
}
