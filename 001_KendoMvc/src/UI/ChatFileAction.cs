using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents a file action in the Chat widget.
    /// </summary>
    public class ChatFileAction : JsonObject
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ChatFileAction"/> class.
        /// </summary>
        public ChatFileAction()
        {
            // Serialize reads these settings whenever Icon has no value, so they start as an empty
            // instance rather than null.
            IconSettings = new ChatFileActionIconSettings();
        }

        #endregion

        /// <summary>
        /// Gets or sets the icon settings of the ChatFileAction.
        /// </summary>
        public ChatFileActionIconSettings IconSettings { get; set; }

        /// <summary>
        /// Gets or sets the icon of the ChatFileAction.
        /// </summary>
        public string Icon { get; set; }

        /// <summary>
        /// Gets or sets the name of the ChatFileAction.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the text of the ChatFileAction.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Serializes to a JSON object.
        /// </summary>
        protected override void Serialize(System.Collections.Generic.IDictionary<string, object> json)
        {
            // A plain icon name wins; filled detailed settings are then ignored, since both write
            // the same "icon" key.
            if (Icon != null && Icon.HasValue())
            {
                json["icon"] = Icon;
            }
            else
            {
                var iconJson = IconSettings.ToJson();
                // Settings with nothing set produce no entries, so the "icon" key is left out
                // entirely.
                if (iconJson.Any())
                {
                    json["icon"] = iconJson;
                }
            }

            if (Name.HasValue())
            {
                json["name"] = Name;
            }
            
            if (Text.HasValue())
            {
                json["text"] = Text;
            }
        }
    }
}
