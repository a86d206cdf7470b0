/*
 * Describes one entry of the property grid's context menu. Serialize turns it into a dictionary
 * holding only the set keys: name, text, icon, icon settings and command. The icon name and the
 * icon settings are written independently here, under "icon" and "iconSettings", so one entry can
 * carry both.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// An item of the property grid's context menu. Each option is written only when it is set.
    /// </summary>
    public class PropertyGridContextMenuSettingsBody : JsonObject
    {
        public PropertyGridContextMenuSettingsBody()
        {
            // IconSettings starts non-null, so Serialize can call ToJson on it. When it is left
            // empty, no "iconSettings" key is written.
            IconSettings = new PropertyGridContextMenuBodyIconSettings();
        }

        public string Name { get; set; }

        public string Text { get; set; }

        public string Icon { get; set; }

        public PropertyGridContextMenuBodyIconSettings IconSettings { get; set; }

        public string Command { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }

            var iconSettings = IconSettings.ToJson();
            // The settings are written only when at least one of their options is set.
            if (iconSettings.Any())
            {
                json["iconSettings"] = iconSettings;
            }

            if (Command.HasValue())
            {
                json["command"] = Command;
            }
        }
    }
}
