using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents a toolbar action for a message in the Chat widget.
    /// </summary>
    public class ChatMessageToolbarAction : JsonObject
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ChatMessageToolbarAction"/> class.
        /// </summary>
        public ChatMessageToolbarAction()
        {
            // Serialize reads these settings whenever Icon has no value, so the constructor gives
            // them an empty instance instead of null.
            IconSettings = new ChatMessageToolbarActionIconSettings();
        }

        #endregion

        /// <summary>
        /// Gets or sets the IconSettings of the ChatMessageToolbarAction.
        /// </summary>
        public ChatMessageToolbarActionIconSettings IconSettings { get; set; }

        /// <summary>
        /// Gets or sets the icon of the ChatMessageToolbarAction.
        /// </summary>
        public string Icon { get; set; }

        /// <summary>
        /// Gets or sets the text of the ChatMessageToolbarAction.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets the name of the ChatMessageToolbarAction.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Serializes to a JSON object.
        /// </summary>
        protected override void Serialize(System.Collections.Generic.IDictionary<string, object> json)
        {
            // The icon name beats the detailed settings; only one of them can fill the shared
            // "icon" key.
            if (Icon != null && Icon.HasValue())
            {
                json["icon"] = Icon;
            }
            else
            {
                var iconJson = IconSettings.ToJson();
                // When no setting is filled, ToJson yields nothing and the "icon" key is omitted.
                if (iconJson.Any())
                {
                    json["icon"] = iconJson;
                }
            }

            // Text and Name are each written only when they have a value.
            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            if (Name.HasValue())
            {
                json["name"] = Name;
            }
        }
    }
}
