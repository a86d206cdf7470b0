/*
 * Turns one card menu entry into the dictionary sent to the client, writing each key only when its
 * property holds a value. The icon has two possible sources: the plain Icon string when it is set,
 * and otherwise the nested icon settings object, which is serialized on its own and added only if
 * it produced entries.
 */
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System.Collections.Generic;
    using System.Linq;

    public class TaskBoardCardMenu : JsonObject
    {
        /// <summary>
        /// Creates the icon settings up front so that Serialize can call ToJson on it with no null
        /// check.
        /// </summary>
        public TaskBoardCardMenu()
        {
            IconSettings = new TaskBoardCardMenuIconSettings();
        }

        public string Name
        {
            get; set;
        }

        public string Text
        {
            get; set;
        }

        public TaskBoardCardMenuIconSettings IconSettings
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

            // The null-conditional gives null for a null Icon, which fails the == true test and
            // falls through to the icon settings.
            if (Icon?.HasValue() == true)
            {
                json["icon"] = Icon;
            }
            else
            {
                var iconJson = IconSettings.ToJson();
                // Empty icon settings leave the icon key out instead of storing an empty object.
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
        }
    }
}
