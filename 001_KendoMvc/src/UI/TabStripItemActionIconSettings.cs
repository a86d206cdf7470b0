namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Defines the icon settings for a TabStrip item action.
    /// </summary>
    public class TabStripItemActionIconSettings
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
            // Keys are added only for values that are set, so with neither value given the
            // returned dictionary is empty.
            var result = new Dictionary<string, object>();

            // For a null Name the null-conditional call gives null, which is not equal to true, so
            // the key is skipped.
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
