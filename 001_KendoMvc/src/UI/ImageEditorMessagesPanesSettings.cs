/*
 * Gathers the crop-pane and resize-pane message settings into one object whose JSON holds a "crop"
 * and a "resize" entry. Each entry is written only when that pane's own serialization yields at
 * least one key.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class ImageEditorMessagesPanesSettings: JsonObject
    {
        public ImageEditorMessagesPanesSettings()
        {
            Crop = new ImageEditorMessagesPanesCropSettings();
            Resize = new ImageEditorMessagesPanesResizeSettings();
        }

        public ImageEditorMessagesPanesCropSettings Crop { get; set; }

        public ImageEditorMessagesPanesResizeSettings Resize { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            var cropAsDictionary = Crop.ToJson();

            // An empty nested dictionary is dropped, so a pane with no messages set leaves no key
            // at all.
            if (cropAsDictionary.Any()) json["crop"] = cropAsDictionary;

            var resizeAsDictionary = Resize.ToJson();

            if (resizeAsDictionary.Any()) json["resize"] = resizeAsDictionary;
        }
    }
}
