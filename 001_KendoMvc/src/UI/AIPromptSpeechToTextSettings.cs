namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Represents the speech to text settings of the AIPrompt.
    /// </summary>
    public class AIPromptSpeechToTextSettings : JsonObject
    {
        public AIPromptSpeechToTextSettings()
        {
        }

        /// <summary>
        /// Switched on by the builder; the widget sends `true` when no other option is set.
        /// </summary>
        public bool Enabled { get; set; }

        public string IntegrationMode { get; set; }

        public string Lang { get; set; }

        public bool? Continuous { get; set; }

        public bool? InterimResults { get; set; }

        public double? MaxAlternatives { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (IntegrationMode.HasValue())
            {
                json["integrationMode"] = IntegrationMode;
            }

            if (Lang.HasValue())
            {
                json["lang"] = Lang;
            }

            if (Continuous.HasValue)
            {
                json["continuous"] = Continuous;
            }

            if (InterimResults.HasValue)
            {
                json["interimResults"] = InterimResults;
            }

            if (MaxAlternatives.HasValue)
            {
                json["maxAlternatives"] = MaxAlternatives;
            }
        }
    }
}
