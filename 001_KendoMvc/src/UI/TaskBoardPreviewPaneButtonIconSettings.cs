namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Defines the icon settings for a TaskBoard preview pane button.
    /// </summary>
    public class TaskBoardPreviewPaneButtonIconSettings : JsonObject
    {
        /// <summary>
        /// Initializes the instance.
        /// </summary>
        public TaskBoardPreviewPaneButtonIconSettings()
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
            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            if (Variant.HasValue)
            {
                json["variant"] = Variant.Value.Serialize();
            }
        }
    }
}
