/*
 * Holds stroke options for a single diagram shape and writes only the set ones into a JSON
 * dictionary, using the enum Serialize extensions for dash type, line cap and line join.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    public class DiagramShapeStrokeSettings : JsonObject
    {
        public DiagramShapeStrokeSettings()
        {
        }

        public string Color
        {
            get; set;
        }

        public DiagramDashType? DashType
        {
            get; set;
        }

        public double? Width
        {
            get; set;
        }

        public DiagramStrokeLineCap? LineCap
        {
            get; set;
        }

        public DiagramStrokeLineJoin? LineJoin
        {
            get; set;
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Each option is skipped when null, or for Color when HasValue reports no value, so
            // the client keeps its own settings for those.
            if (Color.HasValue())
            {
                json["color"] = Color;
            }

            if (this.DashType != null)
            {
                // The enclosing null check means the null-conditional call always has a value to
                // serialize here.
                json["dashType"] = this.DashType?.Serialize();
            }

            if (Width != null)
            {
                json["width"] = Width;
            }

            if (LineCap != null)
            {
                json["lineCap"] = LineCap?.Serialize();
            }

            if (LineJoin != null)
            {
                json["lineJoin"] = LineJoin?.Serialize();
            }
        }
    }
}
