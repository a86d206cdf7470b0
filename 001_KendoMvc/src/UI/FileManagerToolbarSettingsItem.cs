/*
 * Describes one toolbar tool as a map of its optional settings. The constructor gives Click and
 * IconSettings empty objects, so Serialize can call HasValue() and ToJson on them directly.
 * Strings are written when HasValue() holds, and nullable flags are written whenever they have a
 * value. The icon comes from either the Icon name or the IconSettings map, never both.
 */
using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A tool of the file manager toolbar; only the options that are set are written.
    /// </summary>
    public class FileManagerToolbarSettingsItem : JsonObject
    {
        public FileManagerToolbarSettingsItem()
        {
            Click = new ClientHandlerDescriptor();
            IconSettings = new FileManagerToolbarItemIconSettings();
        }

        public string Type { get; set; }

        public string Overflow { get; set; }

        public ClientHandlerDescriptor Click { get; set; }

        public string Command { get; set; }

        public string Options { get; set; }

        public string Name { get; set; }

        public bool? Togglable { get; set; }

        public string Text { get; set; }

        public bool? Primary { get; set; }

        public bool? Enable { get; set; }

        public bool? Hidden { get; set; }

        public string Icon { get; set; }

        public FileManagerToolbarItemIconSettings IconSettings { get; set; }

        public string Id { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Type.HasValue())
            {
                json["type"] = Type;
            }

            if (Overflow.HasValue())
            {
                json["overflow"] = Overflow;
            }

            // Click is stored as the descriptor object itself, not as a string, and only when its
            // own HasValue() check passes.
            if (Click.HasValue())
            {
                json["click"] = Click;
            }

            if (Command.HasValue())
            {
                json["command"] = Command;
            }

            if (Options.HasValue())
            {
                json["options"] = Options;
            }

            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            // A nullable flag is written whenever it has a value, so an explicit false reaches the
            // map; only null leaves the key out.
            if (Togglable.HasValue)
            {
                json["togglable"] = Togglable;
            }

            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            if (Primary.HasValue)
            {
                json["primary"] = Primary;
            }

            if (Enable.HasValue)
            {
                json["enable"] = Enable;
            }

            if (Hidden.HasValue)
            {
                json["hidden"] = Hidden;
            }

            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }

            // An icon name wins over the icon settings.
            var iconSettings = IconSettings.ToJson();
            // IconSettings is serialized even when Icon is set, but its map is then dropped.
            // Example: an empty Icon with IconSettings that has entries puts that map under
            // "icon", while an empty Icon with empty IconSettings leaves "icon" out.
            if (!Icon.HasValue() && iconSettings.Any())
            {
                json["icon"] = iconSettings;
            }

            if (Id.HasValue())
            {
                json["id"] = Id;
            }
        }
    }
}
