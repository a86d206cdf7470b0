using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the stop button icon settings of the SpeechToTextButton.
    /// </summary>
    public class SpeechToTextButtonStopIconSettings : JsonObject
    {
        /// <summary>
        /// Creates an instance of the <see cref="SpeechToTextButtonStopIconSettings"/> class.
        /// </summary>
        public SpeechToTextButtonStopIconSettings()
        {
        }

        /// <summary>
        /// Sets a name of the icon.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Sets the icon variant.
        /// </summary>
        public IconVariant? Variant { get; set; }

        /// <summary>
        /// Serializes to JSON.
        /// </summary>
        /// <param name="json">The JSON object.</param>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // An empty or null name is left out rather than sent as an empty string.
            if (Name.HasValue())
            {
                json["name"] = this.Name;
            }

            // An unset variant omits the key, leaving the choice to the client default.
            if (this.Variant.HasValue)
            {
                json["variant"] = this.Variant?.Serialize();
            }
        }
    }
}
