/*
 * Builds the client dictionary for an editing dialog button from its settings, and each key
 * appears only when its property has a value. The icon is the Icon string when present, or else
 * the serialized IconSettings if that gave any entries. Primary is written whenever it is
 * non-null.
 */
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System.Collections.Generic;
    using System.Linq;

    public class TaskBoardEditableSettingsButton : JsonObject
    {
        public TaskBoardEditableSettingsButton()
        {
            // Serialize relies on this instance existing, since it calls ToJson on it whenever
            // Icon is unset.
            IconSettings = new TaskBoardEditableButtonIconSettings();
        }

        public string Name
        {
            get; set;
        }

        public string Text
        {
            get; set;
        }

        public TaskBoardEditableButtonIconSettings IconSettings
        {
            get; set;
        }

        public string Icon
        {
            get; set;
        }

        public string SpriteCssClass
        {
            get; set;
        }

        public string Command
        {
            get; set;
        }

        public string Options
        {
            get; set;
        }

        public bool? Primary
        {
            get; set;
        }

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

            // A null or valueless Icon makes this test false, so the structured icon settings are
            // used instead.
            if (Icon?.HasValue() == true)
            {
                json["icon"] = Icon;
            }
            else
            {
                var iconJson = IconSettings.ToJson();
                // Only a non-empty icon settings dictionary is stored under the icon key.
                if (iconJson.Any())
                {
                    json["icon"] = iconJson;
                }
            }

            if (SpriteCssClass.HasValue())
            {
                json["spriteCssClass"] = SpriteCssClass;
            }

            if (Command.HasValue())
            {
                json["command"] = Command;
            }

            if (Options.HasValue())
            {
                json["options"] = Options;
            }

            // Primary is nullable: false is still written as an explicit value, and only null
            // leaves the key out.
            if (Primary.HasValue)
            {
                json["primary"] = Primary;
            }
        }
    }
}
