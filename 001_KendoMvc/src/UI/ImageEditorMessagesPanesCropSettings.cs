using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Labels for the crop pane. Unset labels are left out.
    /// </summary>
    public class ImageEditorMessagesPanesCropSettings : JsonObject
    {
        public ImageEditorMessagesPanesCropSettings()
        {
        }

        /// <summary>
        /// Defines the text of the crop pane's header title.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Defines the text for the aspect ratio dropdown, used in the crop pane.
        /// </summary>
        public string AspectRatio { get; set; }

        /// <summary>
        /// Written under the "orientation" key when set.
        /// </summary>
        public string Orientation { get; set; }

        /// <summary>
        /// Defines the text for the portrait orientation radio button, used in the crop pane.
        /// </summary>
        public string Portrait { get; set; }

        /// <summary>
        /// Defines the text for the landscape orientation radio button, used in the crop pane.
        /// </summary>
        public string Landscape { get; set; }

        /// <summary>
        /// Keys follow the property names in camelCase. An empty result makes the panes object skip
        /// "crop".
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Title.HasValue()) json["title"] = Title;

            if (AspectRatio.HasValue()) json["aspectRatio"] = AspectRatio;

            if (Orientation.HasValue()) json["orientation"] = Orientation;

            if (Portrait.HasValue()) json["portrait"] = Portrait;

            if (Landscape.HasValue()) json["landscape"] = Landscape;
        }
    }
}
