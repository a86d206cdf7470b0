namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Defines the icon settings for a TaskBoard card menu item.
    /// </summary>
    public class TaskBoardCardMenuIconSettings : JsonObject
    {
        /// <summary>
        /// Initializes the instance.
        /// </summary>
        public TaskBoardCardMenuIconSettings()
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
            // Each key is written only when its value is set, so an unset option adds nothing to
            // the JSON.
            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            // Variant is a nullable enum; the value is converted with its Serialize extension
            // before being stored.
            if (Variant.HasValue)
            {
                json["variant"] = Variant.Value.Serialize();
            }
        }
    }
}
