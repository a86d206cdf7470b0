using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Filtering of a gantt column: whether it filters, and the JavaScript function that builds its
    /// filter editor.
    /// </summary>
    public class GanttColumnFilterableSettings : JsonObject
    {
        public GanttColumnFilterableSettings()
        {
            UI = new ClientHandlerDescriptor();
        }

        public bool? Enabled { get; set; }

        public ClientHandlerDescriptor UI { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (UI.HasValue())
            {
                json["ui"] = UI;
            }
        }
    }
}
