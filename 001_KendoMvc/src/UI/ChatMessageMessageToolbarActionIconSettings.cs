/*
 * Holds the name and variant of the icon for a message toolbar action. Serialize writes the "name"
 * and "variant" keys only when each has a value and omits the rest.
 */
namespace Kendo.Mvc.UI
{
    using Extensions;
    using System.Collections.Generic;

    public class ChatMessageMessageToolbarActionIconSettings : JsonObject
    {
        public ChatMessageMessageToolbarActionIconSettings()
        {
        }

        public string Name { get; set; }

        public IconVariant? Variant { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (this.Name.HasValue())
            {
                json["name"] = this.Name;
            }

            if (this.Variant != null)
            {
                json["variant"] = this.Variant?.Serialize();
            }
        }
    }
}
