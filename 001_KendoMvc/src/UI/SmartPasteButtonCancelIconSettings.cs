using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the cancel icon settings of the SmartPasteButton.
    /// </summary>
    public class SmartPasteButtonCancelIconSettings : JsonObject
    {
        /// <summary>
        /// Creates an instance of the <see cref="SmartPasteButtonCancelIconSettings"/> class.
        /// </summary>
        public SmartPasteButtonCancelIconSettings()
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
            // Only set members are written, so a default instance serializes to an empty object
            // and the caller can leave the key out.
            if (Name.HasValue())
            {
                json["name"] = this.Name;
            }

            if (this.Variant.HasValue)
            {
                // Variant is known to be set here; the enum is written in its serialized form, not
                // as a number.
                json["variant"] = this.Variant?.Serialize();
            }
        }
    }
}
