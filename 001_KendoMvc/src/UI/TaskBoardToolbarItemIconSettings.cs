namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Defines the icon settings for a TaskBoard toolbar button.
    /// </summary>
    public class TaskBoardToolbarItemIconSettings : JsonObject
    {
        /// <summary>
        /// Initializes the instance.
        /// </summary>
        public TaskBoardToolbarItemIconSettings()
        {
        }

        /// <summary>
        /// The name of the icon.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The variant of the icon.
        /// </summary>
        public string Variant { get; set; }

        /// <summary>
        /// Serializes the object to its JSON representation.
        /// </summary>
        /// <param name="json">JSON object to be populated.</param>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // An empty name is skipped, so only set values reach the JSON.
            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            // Here Variant is a string and is written exactly as given, with no enum conversion as
            // in the other TaskBoard icon settings.
            if (Variant.HasValue())
            {
                json["variant"] = Variant;
            }
        }
    }
}
