using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the icon settings of the SplitButton item.
    /// </summary>
    public class SplitButtonItemIconSettings : JsonObject
    {
        /// <summary>
        /// Creates an instance of the <see cref="SplitButtonItemIconSettings"/> class.
        /// </summary>
        public SplitButtonItemIconSettings()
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
            // Only set members are written, so an untouched instance gives an empty object.
            if (Name.HasValue())
            {
                json["name"] = this.Name;
            }

            // An unset variant omits the key; a set one is written in its serialized form.
            if (this.Variant.HasValue)
            {
                json["variant"] = this.Variant?.Serialize();
            }
        }
    }
}
