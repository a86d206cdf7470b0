using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Labels for the resize pane. Only labels that are set are written.
    /// </summary>
    public class ImageEditorMessagesPanesResizeSettings : JsonObject
    {
        public ImageEditorMessagesPanesResizeSettings()
        {
        }

        /// <summary>
        /// Defines the text of the resize pane's header title.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Defines the option for resizing the image by pixels in the UI for the resize pane.
        /// </summary>
        public string Pixels { get; set; }

        /// <summary>
        /// Defines the option for resizing the image by percents in the UI for the resize pane.
        /// </summary>
        public string Percents { get; set; }

        /// <summary>
        /// An empty result makes the panes object leave out "resize".
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Title.HasValue()) json["title"] = Title;
            if (Pixels.HasValue()) json["pixels"] = Pixels;
            if (Percents.HasValue()) json["percents"] = Percents;
        }

    }
}
