using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Labels for the toolbar buttons. Each label is sent only when set, so any button without one
    /// keeps whatever text the client already uses.
    /// </summary>
    public class ImageEditorMessagesToolbarSettings: JsonObject
    {
        public ImageEditorMessagesToolbarSettings()
        {
        }

        /// <summary>
        ///  Gets or sets the message for the text template of the open button.
        /// </summary>
        public string Open { get; set; }

        /// <summary>
        ///  Gets or sets the message for the text template of the save button.
        /// </summary>
        public string Save { get; set; }

        /// <summary>
        ///  Gets or sets the message for the text template of the undo button.
        /// </summary>
        public string Undo { get; set; }

        /// <summary>
        ///  Gets or sets the message for the text template of the redo button.
        /// </summary>
        public string Redo { get; set; }

        /// <summary>
        ///  Gets or sets the message for the text template of the crop button.
        /// </summary>
        public string Crop { get; set; }

        /// <summary>
        ///  Gets or sets the message for the text template of the resize button.
        /// </summary>
        public string Resize { get; set; }

        /// <summary>
        ///  Gets or sets the message for the text template of the zoom in button.
        /// </summary>
        public string ZoomIn { get; set; }

        /// <summary>
        ///  Gets or sets the message for the text template of the zoom out button.
        /// </summary>
        public string ZoomOut { get; set; }

        /// <summary>
        ///  Gets or sets the message for the text template of the zoom dropdown button.
        /// </summary>
        public string ZoomDropdown { get; set; }

        /// <summary>
        ///  Gets or sets the message for the text template of the zoom actual zoom size button.
        /// </summary>
        public string ZoomActualSize { get; set; }

        /// <summary>
        ///  Gets or sets the message for the text template of the zoom fit to screen button.
        /// </summary>
        public string ZoomFitToScreen { get; set; }

        /// <summary>
        /// Keys are the property names in camelCase, for example ZoomFitToScreen becomes
        /// "zoomFitToScreen" and ZoomActualSize becomes "zoomActualSize". Renaming a property does
        /// not change its key. The string literal here is what the client reads, so the two must be
        /// kept in step by hand.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Open.HasValue()) json["open"] = Open;

            if (Save.HasValue()) json["save"] = Save;

            if (Undo.HasValue()) json["undo"] = Undo;

            if (Redo.HasValue()) json["redo"] = Redo;

            if (Crop.HasValue()) json["crop"] = Crop;

            if (Resize.HasValue()) json["resize"] = Resize;

            if (ZoomIn.HasValue()) json["zoomIn"] = ZoomIn;

            if (ZoomOut.HasValue()) json["zoomOut"] = ZoomOut;

            if (ZoomDropdown.HasValue()) json["zoomDropdown"] = ZoomDropdown;

            if (ZoomActualSize.HasValue()) json["zoomActualSize"] = ZoomActualSize;

            if (ZoomFitToScreen.HasValue()) json["zoomFitToScreen"] = ZoomFitToScreen;
        }
    }
}
