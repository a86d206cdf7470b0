using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Border of a connection's content element; only properties that were set reach the JSON, so
    /// unset ones fall back to the widget's own defaults.
    /// </summary>
    public class DiagramConnectionDefaultsContentBorderSettings : JsonObject
    {
        public DiagramConnectionDefaultsContentBorderSettings()
        {
        }

        /// <summary>
        /// Color of the border, e.g. "#ff0000" or "red".
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// Width of the border in pixels.
        /// </summary>
        public double? Width { get; set; }

        /// <summary>
        /// Dash type of the border line.
        /// </summary>
        public DiagramDashType? DashType { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // HasValue on a string skips null and empty, so an empty color is never sent.
            if (Color.HasValue())
            {
                json["color"] = this.Color;
            }

            if (Width.HasValue)
            {
                json["width"] = this.Width;
            }

            if (DashType.HasValue)
            {
                // Enum values go through Serialize rather than being written raw, so the widget
                // receives its own name for the dash type.
                json["dashType"] = this.DashType.Serialize();
            }
        }
    }
}
