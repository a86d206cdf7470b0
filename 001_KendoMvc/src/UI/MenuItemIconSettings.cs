namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Quick (shortcut) settings for a <see cref="MenuItem"/> icon.
    /// </summary>
    public class MenuItemIconSettings
    {
        /// <summary>
        /// The name of the icon (e.g. "tick", "chevron-down").
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The color variant of the icon (e.g. "primary", "success", "danger").
        /// </summary>
        public string Variant { get; set; }

        /// <summary>
        /// Serializes this instance to a dictionary for use as client-side widget options.
        /// </summary>
        /// <returns>A dictionary representation of this instance.</returns>
        public Dictionary<string, object> Serialize()
        {
            // Returns a new dictionary on every call, so an icon with neither Name nor Variant set
            // serializes to an empty map.
            var json = new Dictionary<string, object>();

            // The null-conditional guard together with "== true" lets a null Name skip the key,
            // and HasValue also drops values it rejects.
            if (Name?.HasValue() == true)
            {
                json["name"] = Name;
            }

            if (Variant?.HasValue() == true)
            {
                json["variant"] = Variant;
            }

            return json;
        }
    }
}
