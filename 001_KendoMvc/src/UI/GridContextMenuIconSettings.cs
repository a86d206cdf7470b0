/*
 * Builds the icon options dictionary for a grid context menu item, adding "name" and "variant"
 * only when they are set.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class GridContextMenuIconSettings
    {
        public string Name { get; set; }

        public string Variant { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            // When Name is null, ?. skips the HasValue call and ?? turns the null result into
            // false, so the key is left out.
            if (Name?.HasValue() ?? false)
            {
                result["name"] = Name;
            }

            if (Variant?.HasValue() ?? false)
            {
                result["variant"] = Variant;
            }

            return result;
        }
    }
}
