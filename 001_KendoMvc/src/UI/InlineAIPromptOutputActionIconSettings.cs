/*
 * Holds the name and variant of an InlineAIPrompt output action's icon and writes each into the
 * client options only when it is neither null nor empty.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Represents the icon of an InlineAIPrompt output action.
    /// </summary>
    public class InlineAIPromptOutputActionIconSettings : JsonObject
    {
        public InlineAIPromptOutputActionIconSettings()
        {
        }

        public string Name { get; set; }

        public string Variant { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            // The variant is a free string written as given, unlike the IconVariant enum used by
            // the image editor toolbar icons.
            if (Variant.HasValue())
            {
                json["variant"] = Variant;
            }
        }
    }
}
