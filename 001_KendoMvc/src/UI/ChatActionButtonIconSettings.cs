/*
 * Holds the name and variant of a chat action button's icon. Serialize adds the "name" and
 * "variant" keys only when each has a value, so unset options leave no key behind.
 */
namespace Kendo.Mvc.UI
{
    using Extensions;
    using System.Collections.Generic;

    public class ChatActionButtonIconSettings : JsonObject
    {
        public ChatActionButtonIconSettings()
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
