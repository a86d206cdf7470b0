using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the text icon settings of the SplitButton.
    /// </summary>
    public class SplitButtonIconSettings : JsonObject
    {
        /// <summary>
        /// Creates an instance of the <see cref="SplitButtonIconSettings"/> class.
        /// </summary>
        public SplitButtonIconSettings()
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
            // An empty or null name is left out of the JSON.
            if (Name.HasValue())
            {
                json["name"] = this.Name;
            }

            // The variant is written only when set, in its serialized form.
            if (this.Variant.HasValue)
            {
                json["variant"] = this.Variant?.Serialize();
            }
        }
    }
}
