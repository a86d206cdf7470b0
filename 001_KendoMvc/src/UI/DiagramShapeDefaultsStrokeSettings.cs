/*
 * Holds the default stroke options for diagram shapes and writes them into a JSON dictionary,
 * adding a key only for options that were set, so the client keeps its own values for the rest.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    public class DiagramShapeDefaultsStrokeSettings : JsonObject
    {
        public DiagramShapeDefaultsStrokeSettings()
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

        /// <summary>
        /// Each key is written only when its property is non-null, or for Color when HasValue
        /// reports a value; DashType goes through its Serialize extension, while Width, LineCap and
        /// LineJoin are stored as the values themselves.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Color.HasValue())
            {
                json["color"] = Color;
            }

            if (this.DashType != null)
            {
                json["dashType"] = this.DashType?.Serialize();
            }

            if (Width != null)
            {
                json["width"] = Width;
            }

            if (LineCap != null)
            {
                json["lineCap"] = LineCap;
            }

            if (LineJoin != null)
            {
                json["lineJoin"] = LineJoin;
            }
        }
    }
}
