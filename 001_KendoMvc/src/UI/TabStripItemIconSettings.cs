namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Defines the icon settings for a TabStrip item.
    /// </summary>
    public class TabStripItemIconSettings
    {
        /// <summary>
        /// Gets or sets the name of the icon.
        /// </summary>
        /// <value>The icon name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the variant of the icon.
        /// </summary>
        /// <value>The icon variant.</value>
        public string Variant { get; set; }

        /// <summary>
        /// Serializes the icon settings to a dictionary.
        /// </summary>
        /// <returns>A dictionary representation of the icon settings.</returns>
        public Dictionary<string, object> Serialize()
        {
            // Only values that are set become keys; with neither set the dictionary comes back
            // empty.
            var result = new Dictionary<string, object>();

            // A null Name makes the null-conditional call yield null, and comparing with true
            // treats that as absent.
            if (Name?.HasValue() == true)
            {
                result["name"] = Name;
            }

            if (Variant?.HasValue() == true)
            {
                result["variant"] = Variant;
            }

            return result;
        }
    }
}
