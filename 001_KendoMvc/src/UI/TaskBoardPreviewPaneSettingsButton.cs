/*
 * Produces the client dictionary for a preview pane button by copying each set property under its
 * key. A set Icon string is used as the icon; otherwise IconSettings is serialized and added when
 * it has entries. A non-null Primary is also written, including false.
 */
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System.Collections.Generic;
    using System.Linq;

    public class TaskBoardPreviewPaneSettingsButton : JsonObject
    {
        public TaskBoardPreviewPaneSettingsButton()
        {
            // The icon settings object is created here because the serializer calls ToJson on it
            // when Icon is empty.
            IconSettings = new TaskBoardPreviewPaneButtonIconSettings();
        }

        public string Name
        {
            get; set;
        }

        public string Text
        {
            get; set;
        }

        public TaskBoardPreviewPaneButtonIconSettings IconSettings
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

            // When Icon has a value it is written as a plain string and IconSettings is ignored.
            if (Icon?.HasValue() == true)
            {
                json["icon"] = Icon;
            }
            else
            {
                var iconJson = IconSettings.ToJson();
                // Icon settings with nothing assigned add no icon key.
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

            // Both true and false are written; only a null Primary is skipped.
            if (Primary.HasValue)
            {
                json["primary"] = Primary;
            }
        }
    }
}
