/*
 * Turns the icon's name and variant into a dictionary for the client.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The icon of an AI command: its name and variant.
    /// </summary>
    public class EditorAICommandSettingsIconSettings
    {
        public string Name { get; set; }

        public string Variant { get; set; }

        /// <summary>
        /// Each key is written only when HasValue holds for its value, so an icon with neither
        /// value set serializes to an empty dictionary.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Name.HasValue())
            {
                settings["name"] = Name;
            }

            if (Variant.HasValue())
            {
                settings["variant"] = Variant;
            }

            return settings;
        }
    }
}
