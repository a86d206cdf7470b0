using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Root of the localized messages. The constructor creates all three parts so that Serialize
    /// can call ToJson on them.
    /// </summary>
    public class ImageEditorMessagesSettings:JsonObject
    {
        public ImageEditorMessagesSettings()
        {
            Toolbar = new ImageEditorMessagesToolbarSettings();

            Panes = new ImageEditorMessagesPanesSettings();

            Common = new ImageEditorMessagesCommonSettings();
        }

        /// <summary>
        ///  Gets or sets the settings of the toolbar.
        /// </summary>
        public ImageEditorMessagesToolbarSettings Toolbar { get; set; }

        /// <summary>
        ///  Gets or sets the settings of the panes.
        /// </summary>
        public ImageEditorMessagesPanesSettings Panes { get; set; }

        /// <summary>
        ///  Gets or sets the settings of the common part.
        /// </summary>
        public ImageEditorMessagesCommonSettings Common { get; set; }

        /// <summary>
        /// Each part is nested only when it produced keys. With no labels set, the whole messages
        /// object serializes empty.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            var settingsAsDictionary = Toolbar.ToJson();

            if (settingsAsDictionary.Any()) json["toolbar"] = settingsAsDictionary;

            var panesAsDictionary = Panes.ToJson();

            if (panesAsDictionary.Any()) json["panes"] = panesAsDictionary;

            var commonAsDictionary = Common.ToJson();

            if (commonAsDictionary.Any()) json["common"] = commonAsDictionary;
        }
    }
}
