/*
 * Holds a view button icon's name and optional IconVariant; Serialize adds the name when set and
 * the converted variant only when present, so a null variant leaves out the variant key.
 */
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
	using System.Collections.Generic;

    public class AIPromptViewButtonIconSettings : JsonObject
    {
        public AIPromptViewButtonIconSettings()
        {
        }

        public string Name { get; set; }
        public IconVariant? Variant { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (this.Name.HasValue()) {
                json["name"] = this.Name;
            }
            if (this.Variant.HasValue) {
                json["variant"] = this.Variant?.Serialize();
            }
        }
    }
}
