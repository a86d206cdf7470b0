/*
 * Builds the option dictionary for a PropertyGrid toolbar icon. Name and Variant are written under
 * "name" and "variant" only when set, so an icon with neither yields an empty dictionary.
 */
using Kendo.Mvc.Extensions;
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    public class PropertyGridToolbarIconSettings
    {
        public string Name { get; set; }
        public string Variant { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            // The ?. with == true makes a null Name count as unset instead of throwing; Variant
            // below works the same way.
            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }
            if (Variant?.HasValue() == true)
            {
                settings["variant"] = Variant;
            }
            return settings;
        }
    }
}
