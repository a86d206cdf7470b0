using Kendo.Mvc.Extensions;
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Icon settings for a segment; only name and variant values that are non-empty are serialized.
    /// </summary>
    public class SegmentedControlItemIconSettings : JsonObject
    {
        public SegmentedControlItemIconSettings()
        {
        }

        /// <summary>
        /// Configures the name of the SegmentedControl item icon.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Configures the variant of the SegmentedControl item icon.
        /// </summary>
        public string Variant { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            if (Variant.HasValue())
            {
                json["variant"] = Variant;
            }
        }
    }
}
