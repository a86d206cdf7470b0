/*
 * Holds the name and variant of a chat message action's icon. Serialize writes the "name" and
 * "variant" keys only when each one has a value.
 */
namespace Kendo.Mvc.UI
{
    using Extensions;
    using System.Collections.Generic;

    public class ChatMessageActionIconSettings : JsonObject
    {
        public ChatMessageActionIconSettings()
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
