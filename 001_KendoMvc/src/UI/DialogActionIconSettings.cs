/*
 * Describes the icon shown on a dialog action by name and variant, writing only the set values
 * into a JSON dictionary.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    public class DialogActionIconSettings : JsonObject
    {
        public DialogActionIconSettings()
        {
        }

        public string Name
        {
            get; set;
        }

        public IconVariant? Variant
        {
            get; set;
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (this.Name.HasValue())
            {
                json["name"] = this.Name;
            }

            // Variant is converted through its Serialize extension instead of being stored as the
            // enum value.
            if (this.Variant.HasValue)
            {
                json["variant"] = this.Variant?.Serialize();
            }
        }
    }
}
