using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The settings of the task board's columns: their width, header template and header buttons;
    /// only what is set is written.
    /// </summary>
    public class TaskBoardColumnSettings : JsonObject
    {
        public TaskBoardColumnSettings()
        {
            Buttons = new List<TaskBoardColumnSettingsSettingsButton>();
        }

        public List<TaskBoardColumnSettingsSettingsButton> Buttons { get; private set; }

        public double? Width { get; set; }

        public string Template { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Buttons.Any())
            {
                json["buttons"] = Buttons.ToJson();
            }

            if (Width.HasValue)
            {
                json["width"] = Width;
            }

            if (Template.HasValue())
            {
                json["template"] = Template;
            }
        }
    }
}
