namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Defines the icon settings for a TaskBoard column settings button.
    /// </summary>
    public class TaskBoardColumnSettingsButtonIconSettings : JsonObject
    {
        /// <summary>
        /// Initializes the instance.
        /// </summary>
        public TaskBoardColumnSettingsButtonIconSettings()
        {
        }

        /// <summary>
        /// The name of the icon.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The variant of the icon.
        /// </summary>
        public IconVariant? Variant { get; set; }

        /// <summary>
        /// Serializes the object to its JSON representation.
        /// </summary>
        /// <param name="json">JSON object to be populated.</param>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // A name that has no value leaves the name key out of the JSON entirely.
            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            // Only a Variant that was assigned is written, converted through the enum's Serialize
            // extension rather than stored as the raw enum.
            if (Variant.HasValue)
            {
                json["variant"] = Variant.Value.Serialize();
            }
        }
    }
}
