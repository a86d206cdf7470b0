using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the button icon settings of the SpeechToTextButton.
    /// </summary>
    public class SpeechToTextButtonIconSettings : JsonObject
    {
        /// <summary>
        /// Creates an instance of the <see cref="SpeechToTextButtonIconSettings"/> class.
        /// </summary>
        public SpeechToTextButtonIconSettings()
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
            // Only set members are written, so an untouched instance yields an empty object.
            if (Name.HasValue())
            {
                json["name"] = this.Name;
            }

            if (this.Variant.HasValue)
            {
                // The enum is written in its serialized form, not as a number.
                json["variant"] = this.Variant?.Serialize();
            }
        }
    }
}
