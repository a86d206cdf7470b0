namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Defines the icon settings for a TaskBoard editable button.
    /// </summary>
    public class TaskBoardEditableButtonIconSettings : JsonObject
    {
        /// <summary>
        /// Initializes the instance.
        /// </summary>
        public TaskBoardEditableButtonIconSettings()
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
            // Unset values are skipped, so the JSON holds only the options given.
            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            // The nullable enum is written only when assigned, and goes through its Serialize
            // extension first.
            if (Variant.HasValue)
            {
                json["variant"] = Variant.Value.Serialize();
            }
        }
    }
}
