using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The icon of a TreeList column command: its name and variant.
    /// </summary>
    public class TreeListColumnCommandIconSettings<T> where T : class
    {
        public string Name { get; set; }

        public IconVariant? Variant { get; set; }

        /// <summary>
        /// Unset values are left out, so an icon with neither set gives an empty dictionary.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Name.HasValue())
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
