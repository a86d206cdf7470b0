using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the icon settings of the SmartPasteButton.
    /// </summary>
    public class SmartPasteButtonIconSettings : JsonObject
    {
        /// <summary>
        /// Creates an instance of the <see cref="SmartPasteButtonIconSettings"/> class.
        /// </summary>
        public SmartPasteButtonIconSettings()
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
            // An empty or null name is omitted rather than sent as an empty string.
            if (Name.HasValue())
            {
                json["name"] = this.Name;
            }

            // An unset variant leaves the key out, so the client falls back to its own default.
            if (this.Variant.HasValue)
            {
                json["variant"] = this.Variant?.Serialize();
            }
        }
    }
}
