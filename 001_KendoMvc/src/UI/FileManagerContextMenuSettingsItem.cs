/*
 * Serializes one context menu entry, writing each text option and the separator flag only when it
 * is set. The icon comes either from the plain Icon name or from the nested icon settings, never
 * from both.
 */
using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// An entry of the file manager context menu; only the options that are set are written.
    /// </summary>
    public class FileManagerContextMenuSettingsItem : JsonObject
    {
        public FileManagerContextMenuSettingsItem()
        {
            // The icon settings exist from construction, so Serialize can call ToJson on them
            // without a check.
            IconSettings = new FileManagerContextMenuItemIconSettings();
        }

        public string Name { get; set; }

        public string Text { get; set; }

        public string Command { get; set; }

        public string SpriteCssClass { get; set; }

        public string Icon { get; set; }

        public FileManagerContextMenuItemIconSettings IconSettings { get; set; }

        public bool? Separator { get; set; }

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

            if (Command.HasValue())
            {
                json["command"] = Command;
            }

            if (SpriteCssClass.HasValue())
            {
                json["spriteCssClass"] = SpriteCssClass;
            }

            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }

            // An icon name wins over the icon settings.
            var iconSettings = IconSettings.ToJson();
            // For example, with Icon "folder" and an icon-settings name "file", "icon" is
            // "folder"; with Icon unset, it becomes the icon-settings dictionary, or stays absent
            // if that dictionary is empty.
            if (!Icon.HasValue() && iconSettings.Any())
            {
                json["icon"] = iconSettings;
            }

            // Separator is written whenever it is set, false included.
            if (Separator.HasValue)
            {
                json["separator"] = Separator;
            }
        }
    }
}
