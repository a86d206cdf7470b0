/*
 * Describes the seen-status icon by name and variant, and adds each key only when it has a value,
 * so an untouched instance writes nothing.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    public class ChatMessageStatusSeenSettingsIconSettings : JsonObject
    {
        public ChatMessageStatusSeenSettingsIconSettings()
        {

        }

                public string Name { get; set; }

        public IconVariant? Variant { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            if (Variant != null)
            {
                // The variant goes through its Serialize extension, not as the raw enum.
                json["variant"] = Variant.Serialize();
            }

        }
    }
}
