/*
 * Holds an output action icon's name and variant as plain strings, and writes each to the JSON
 * dictionary only when HasValue reports it set, so unset fields add no key.
 */
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
	using System.Collections.Generic;

    public class AIPromptOutputActionIconSettings : JsonObject
    {
        public AIPromptOutputActionIconSettings()
        {
        }

        public string Name { get; set; }
        public string Variant { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (this.Name.HasValue()) {
                json["name"] = this.Name;
            }
            if (this.Variant.HasValue()) {
                json["variant"] = this.Variant;
            }
        }
    }
}
