/*
 * Collects the virtual scrolling options of a multi-select list into a dictionary for the client.
 * The item height, the map-value-to setting and the value mapper handler are each written only
 * when set. The mapper is checked for null before its own HasValue, so an unset or empty handler
 * is left out.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Virtual scrolling of the list of a multi-select.
    /// </summary>
    public class MultiSelectVirtualSettings
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public double? ItemHeight { get; set; }

        public string MapValueTo { get; set; }

        public ClientHandlerDescriptor ValueMapper { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (ItemHeight.HasValue)
            {
                settings["itemHeight"] = ItemHeight;
            }

            if (MapValueTo.HasValue())
            {
                settings["mapValueTo"] = MapValueTo;
            }

            if (ValueMapper != null && ValueMapper.HasValue())
            {
                settings["valueMapper"] = ValueMapper;
            }

            return settings;
        }
    }
}
