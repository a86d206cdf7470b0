/*
 * Describes one chat message toolbar action by icon, text and name. The constructor creates the
 * nested icon settings, which Serialize falls back to when Icon has no value.
 */
namespace Kendo.Mvc.UI
{
    using Extensions;
    using System.Collections.Generic;
    using System.Linq;

    public class ChatMessageSettingsMessageToolbarAction : JsonObject
    {
        public ChatMessageSettingsMessageToolbarAction()
        {
            this.IconSettings = new ChatMessageMessageToolbarActionIconSettings();
        }

        public ChatMessageMessageToolbarActionIconSettings IconSettings { get; set; }

        public string Icon { get; set; }

        public string Text { get; set; }

        public string Name { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Icon "copy" yields json["icon"] = "copy". With Icon null, the nested IconSettings
            // dictionary is used only if it is non-empty.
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

            if (this.Text.HasValue())
            {
                json["text"] = this.Text;
            }

            if (this.Name.HasValue())
            {
                json["name"] = this.Name;
            }
        }
    }
}
