/*
 * Holds an optional fill color for connection selection handles and writes it under "color" only
 * when it passes the HasValue check.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class DiagramConnectionDefaultsSelectionHandlesFillSettings : JsonObject
    {
        public DiagramConnectionDefaultsSelectionHandlesFillSettings()
        {
        }

        public string Color { get; set; }
        
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Color.HasValue())
            {
                json["color"] = this.Color;
            }
        }
    }
}
