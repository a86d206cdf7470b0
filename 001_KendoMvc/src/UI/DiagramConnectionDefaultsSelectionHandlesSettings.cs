/*
 * Configures selection handles through fill, stroke, width and height. The fill can come from a
 * plain string or from the Fill object, the stroke comes only from the Stroke object, and only
 * parts that are set or that produced JSON are written.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using System.Linq;

namespace Kendo.Mvc.UI
{
    public class DiagramConnectionDefaultsSelectionHandlesSettings : JsonObject
    {
        public DiagramConnectionDefaultsSelectionHandlesSettings()
        {
            this.Fill = new DiagramConnectionDefaultsSelectionHandlesFillSettings();
            this.Stroke = new DiagramConnectionDefaultsSelectionHandlesStrokeSettings();
        }

        public DiagramConnectionDefaultsSelectionHandlesFillSettings Fill { get; set; }

        /// <summary>
        /// When this string passes HasValue it becomes "fill" and the Fill object is not serialized
        /// at all.
        /// </summary>
        internal string FillValue { get; set; }

        public DiagramConnectionDefaultsSelectionHandlesStrokeSettings Stroke { get; set; }

        public double? Width { get; set; }

        public double? Height { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            IDictionary<string, object> fillJson;
            // The string takes precedence: FillValue = "red" gives "fill": "red" even if
            // Fill.Color is set.
            if (FillValue.HasValue())
            {
                json["fill"] = FillValue;
            }
            else
            {
                fillJson = Fill.ToJson();
                if (fillJson.Any())
                {
                    json["fill"] = fillJson;
                }
            }

            // Unlike fill, the stroke has no string form, so only the nested object's JSON can
            // appear under "stroke".
            var strokeJson = Stroke.ToJson();
            if (strokeJson.Any())
            {
                json["stroke"] = strokeJson;
            }

            if (Width.HasValue)
            {
                json["width"] = this.Width;
            }

            if (Height.HasValue)
            {
                json["height"] = this.Height;
            }
        }
    }
}
