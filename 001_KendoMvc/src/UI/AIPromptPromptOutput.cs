/*
 * Carries one prompt and its generated output, with an optional id, as a JSON fragment. Each of
 * the three strings is written under its camelCase key only when HasValue() accepts it, so an
 * output with only Prompt set serializes to a single prompt entry.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Represents a prompt output of the AIPrompt.
    /// </summary>
    public class AIPromptPromptOutput : JsonObject
    {
        public AIPromptPromptOutput()
        {
        }

        public string Id { get; set; }

        public string Output { get; set; }

        public string Prompt { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Id.HasValue())
            {
                json["id"] = Id;
            }

            if (Output.HasValue())
            {
                json["output"] = Output;
            }

            if (Prompt.HasValue())
            {
                json["prompt"] = Prompt;
            }
        }
    }
}
