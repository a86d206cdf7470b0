/*
 * Describes the label of the prompt text area and writes its content and floating flag to JSON
 * when they are set.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Represents the label of the AIPrompt prompt text area.
    /// </summary>
    public class AIPromptPromptTextAreaLabelSettings : JsonObject
    {
        public AIPromptPromptTextAreaLabelSettings()
        {
        }

        public string Content { get; set; }

        public bool? Floating { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Content.HasValue())
            {
                json["content"] = Content;
            }

            // This tests for presence, not truth, so Floating = false is still written as
            // floating: false; only null is left out.
            if (Floating.HasValue)
            {
                json["floating"] = Floating;
            }
        }
    }
}
