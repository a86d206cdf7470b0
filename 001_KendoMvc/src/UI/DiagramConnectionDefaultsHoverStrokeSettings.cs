/*
 * Holds the optional hover stroke color of a connection and writes it under "color" only when it
 * passes the HasValue check.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class DiagramConnectionDefaultsHoverStrokeSettings : JsonObject
    {
        public DiagramConnectionDefaultsHoverStrokeSettings()
        {
        }

        /// <summary>
        /// The hover color of the connection.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// An unset Color leaves the dictionary empty, and the hover settings then omit "stroke".
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Color.HasValue())
            {
                json["color"] = this.Color;
            }
        }
    }
}
