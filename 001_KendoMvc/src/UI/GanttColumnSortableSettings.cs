using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Sorting of a gantt column: whether it sorts, and the JavaScript function that compares two
    /// items.
    /// </summary>
    public class GanttColumnSortableSettings : JsonObject
    {
        public GanttColumnSortableSettings()
        {
            Compare = new ClientHandlerDescriptor();
        }

        public bool? Enabled { get; set; }

        public ClientHandlerDescriptor Compare { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Compare.HasValue())
            {
                json["compare"] = Compare;
            }
        }
    }
}
