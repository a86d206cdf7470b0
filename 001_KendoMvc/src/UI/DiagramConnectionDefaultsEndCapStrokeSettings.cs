/*
 * Holds optional stroke properties for a connection end cap, namely color, dash type, width, line
 * cap and line join, and writes only the ones that are set into the JSON dictionary.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class DiagramConnectionDefaultsEndCapStrokeSettings : JsonObject
    {
        public DiagramConnectionDefaultsEndCapStrokeSettings()
        {
        }

        public string Color { get; set; }

        public DiagramDashType? DashType { get; set; }

        public double? Width { get; set; }

        public DiagramStrokeLineCap? LineCap { get; set; }

        public DiagramStrokeLineJoin? LineJoin { get; set; }

        /// <summary>
        /// The three enum properties are written as the result of their Serialize call, not as the
        /// raw enum value; the string needs to pass HasValue and the other properties need to be
        /// non-null.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Color.HasValue())
            {
                json["color"] = this.Color;
            }

            if (DashType.HasValue)
            {
                json["dashType"] = this.DashType.Serialize();
            }

            if (Width.HasValue)
            {
                json["width"] = this.Width;
            }

            if (LineCap.HasValue)
            {
                json["lineCap"] = this.LineCap.Serialize();
            }

            if (LineJoin.HasValue)
            {
                json["lineJoin"] = this.LineJoin.Serialize();
            }
        }
    }
}
