using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the arrow icon settings of the SplitButton.
    /// </summary>
    public class SplitButtonArrowIconSettings : JsonObject
    {
        /// <summary>
        /// Creates an instance of the <see cref="SplitButtonArrowIconSettings"/> class.
        /// </summary>
        public SplitButtonArrowIconSettings()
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
            // Only set members are serialized, so an empty instance yields an empty object.
            if (Name.HasValue())
            {
                json["name"] = this.Name;
            }

            // An unset variant leaves the key out of the output.
            if (this.Variant.HasValue)
            {
                json["variant"] = this.Variant?.Serialize();
            }
        }
    }
}
