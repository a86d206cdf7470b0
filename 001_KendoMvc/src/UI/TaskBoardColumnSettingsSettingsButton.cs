/*
 * Serializes a column settings button for the client, adding a key for each property that has a
 * value and leaving the others out. A non-empty Icon string takes precedence; only without it is
 * the IconSettings object turned into its own dictionary, which is kept if it has any entries.
 */
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System.Collections.Generic;
    using System.Linq;

    public class TaskBoardColumnSettingsSettingsButton : JsonObject
    {
        /// <summary>
        /// IconSettings starts as a fresh instance because Serialize calls ToJson on it directly
        /// whenever Icon is not set.
        /// </summary>
        public TaskBoardColumnSettingsSettingsButton()
        {
            IconSettings = new TaskBoardColumnSettingsButtonIconSettings();
        }

        public string Name
        {
            get; set;
        }

        public string Text
        {
            get; set;
        }

        public TaskBoardColumnSettingsButtonIconSettings IconSettings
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

            // Icon wins even when IconSettings also has values, so the two are never both written.
            if (Icon?.HasValue() == true)
            {
                json["icon"] = Icon;
            }
            else
            {
                var iconJson = IconSettings.ToJson();
                // If no icon setting was assigned, the icon key stays absent.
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
