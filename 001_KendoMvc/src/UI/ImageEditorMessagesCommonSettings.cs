using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Labels shared by the crop and resize panes. Only labels that pass HasValue are written. An
    /// empty result makes the parent messages object leave out "common".
    /// </summary>
    public class ImageEditorMessagesCommonSettings: JsonObject
    {
        public ImageEditorMessagesCommonSettings()
        {
        }

        /// <summary>
        /// Defines the message that will be displayed as a label for the the width input field. Geometry adjustment input field
        /// </summary>
        public string Width { get; set; }

        /// <summary>
        /// Defines the message that will be displayed as a label for the heights input field. Geometry adjustment input field
        /// </summary>
        public string Height { get; set; }

        /// <summary>
        /// Defines the message that will be displayed as a text for the Cancel button. Used in Crop and Resize Panes
        /// </summary>
        public string Cancel { get; set; }

        /// <summary>
        /// Defines the message that will be displayed as a text for the Confirm button. Used in Crop and Resize Panes
        /// </summary>
        public string Confirm { get; set; }

        /// <summary>
        /// Defines the message that will be displayed as a label for the proportional change checkbox. Used in Crop and Resize Panes
        /// </summary>
        public string LockAspectRatio { get; set; }

        /// <summary>
        /// Each label keeps its property name in camelCase, for example LockAspectRatio becomes
        /// "lockAspectRatio".
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Width.HasValue()) json["width"] = Width;

            if (Height.HasValue()) json["height"] = Height;

            if (Cancel.HasValue()) json["cancel"] = Cancel;

            if (Confirm.HasValue()) json["confirm"] = Confirm;

            if (LockAspectRatio.HasValue()) json["lockAspectRatio"] = LockAspectRatio;
        }
    }
}
