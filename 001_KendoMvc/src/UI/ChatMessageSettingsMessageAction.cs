/*
 * Describes one chat message action by icon, name and text. The constructor creates the nested
 * icon settings, which Serialize uses as a fallback when no plain Icon string is given.
 */
namespace Kendo.Mvc.UI
{
    using Extensions;
    using System.Collections.Generic;
    using System.Linq;

    public class ChatMessageSettingsMessageAction : JsonObject
    {
        public ChatMessageSettingsMessageAction()
        {
            this.IconSettings = new ChatMessageMessageActionIconSettings();
        }

        public ChatMessageMessageActionIconSettings IconSettings { get; set; }

        public string Icon { get; set; }

        public string Name { get; set; }

        public string Text { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // A non-empty Icon string wins. Otherwise the IconSettings dictionary is added, but
            // only if it produced at least one entry.
            if (this.Icon?.HasValue() == true)
            {
                json["icon"] = this.Icon;
            }
            else
            {
                IDictionary<string, object> iconSettingsJson = this.IconSettings.ToJson();

                if (iconSettingsJson.Any())
                {
                    json["icon"] = iconSettingsJson;
                }
            }

            if (this.Name.HasValue())
            {
                json["name"] = this.Name;
            }

            if (this.Text.HasValue())
            {
                json["text"] = this.Text;
            }
        }
    }
}
