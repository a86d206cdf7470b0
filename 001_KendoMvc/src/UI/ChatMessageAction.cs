using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents a message action in the Chat widget.
    /// </summary>
    public class ChatMessageAction : JsonObject
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ChatMessageAction"/> class.
        /// </summary>
        public ChatMessageAction()
        {
            // Serialize falls back to these settings whenever Icon has no value, so they start as
            // an empty instance rather than null.
            IconSettings = new ChatMessageActionIconSettings();
        }

        #endregion

        /// <summary>
        /// Gets or sets the icon settings of the ChatMessageAction.
        /// </summary>
        public ChatMessageActionIconSettings IconSettings { get; set; }

        /// <summary>
        /// Gets or sets the icon of the ChatMessageAction.
        /// </summary>
        public string Icon { get; set; }

        /// <summary>
        /// Gets or sets the name of the ChatMessageAction.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the text of the ChatMessageAction.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Serializes to a JSON object.
        /// </summary>
        protected override void Serialize(System.Collections.Generic.IDictionary<string, object> json)
        {
            // A plain icon name takes priority; detailed settings are skipped even when filled,
            // because both end up under "icon".
            if (Icon != null && Icon.HasValue())
            {
                json["icon"] = Icon;
            }
            else
            {
                var iconJson = IconSettings.ToJson();
                // An empty settings result adds no "icon" key at all.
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
