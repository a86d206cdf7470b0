using System.Collections.Generic;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Sets icon names and variants as configured in the PRODUCT modern icons theme builder.
    /// </summary>
    public class ReasoningSvgIconSettings : JsonObject
    {
        /// <summary>
        /// A string that represents the name of the modern svg icon.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// A string that represents the variant of the modern svg icon.
        /// </summary>
        public IconVariant? Variant { get; set; }

        /// <summary>
        /// Name and variant are written only when set. Settings with neither yield an empty object,
        /// which Reasoning then leaves out.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Name.HasValue())
            {
                json["name"] = Name;
            }
            if (Variant.HasValue)
            {
                json["variant"] = Variant?.Serialize();
            }
        }
    }
}
