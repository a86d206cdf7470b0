using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Contains the configurable properties for TreeList toolbar icon.
    /// </summary>
    public class TreeListToolbarIconSettings<T> where T : class
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string? Name { get; set; }

        /// <summary>
        /// Gets or sets the variant.
        /// </summary>
        public string? Variant { get; set; }

        /// <summary>
        /// Gets or sets the tree list.
        /// </summary>
        public TreeList<T>? TreeList { get; set; }

        /// <summary>
        /// Serializes the settings.
        /// </summary>
        protected virtual Dictionary<string, object?> SerializeSettings()
        {
            var result = new Dictionary<string, object?>();

            // Unset or empty names are left out of the output, so the client keeps its own default
            // rather than getting a blank icon name.
            if (Name?.HasValue() == true)
            {
                result["name"] = Name;
            }

            // Same rule as for the name: an empty variant is omitted, and an empty settings object
            // serializes to an empty dictionary.
            if (Variant?.HasValue() == true)
            {
                result["variant"] = Variant;
            }

            return result;
        }

        /// <summary>
        /// Serializes this instance.
        /// </summary>
        public Dictionary<string, object?> Serialize()
        {
            return SerializeSettings();
        }
    }
}
