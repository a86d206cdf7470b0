/*
 * Configures how the delivered status is shown: an icon, a text and a CSS class. The icon can be
 * given either as a plain string or as a nested name-and-variant object.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;

    public class ChatMessageStatusSettingsDeliveredSettings : JsonObject
    {
        public ChatMessageStatusSettingsDeliveredSettings()
        {
            // Created up front so Serialize can read it when no Icon string is set.
            this.IconSettings = new ChatMessageStatusDeliveredSettingsIconSettings();
        }

        public ChatMessageStatusDeliveredSettingsIconSettings IconSettings { get; set; }

        public string Icon { get; set; }

        public string Text { get; set; }

        public string CssClass { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // The Icon string wins over IconSettings, and both are written under the same key.
            // With Icon "check" and IconSettings.Name "x", the output is "icon": "check" and the
            // nested settings are ignored. With no Icon, the nested dictionary is used only if it
            // has entries.
            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }
            else
            {
                var iconSettingsJson = IconSettings.ToJson();
                if (iconSettingsJson.Any())
                {
                    json["icon"] = iconSettingsJson;
                }
            }

            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            if (CssClass.HasValue())
            {
                json["cssClass"] = CssClass;
            }

        }
    }
}
