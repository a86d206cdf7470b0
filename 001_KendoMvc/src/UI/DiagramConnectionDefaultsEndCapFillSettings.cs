/*
 * Holds an optional fill color for a connection end cap and writes it under "color" only when it
 * passes the HasValue check.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class DiagramConnectionDefaultsEndCapFillSettings : JsonObject
    {
        public DiagramConnectionDefaultsEndCapFillSettings()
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
