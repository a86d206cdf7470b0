/*
 * Describes a connection end cap: fill and stroke, each given either as a plain string or as a
 * nested settings object, plus type, path, an anchor object and a radius. Serialize writes only
 * what is set, and for fill and stroke a string value takes precedence over the object.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using System.Linq;

namespace Kendo.Mvc.UI
{
    using System;

    public class DiagramConnectionDefaultsEndCapSettings : JsonObject
    {
        public DiagramConnectionDefaultsEndCapSettings()
        {
            this.Fill = new DiagramConnectionDefaultsEndCapFillSettings();
            this.Stroke = new DiagramConnectionDefaultsEndCapStrokeSettings();
            this.Anchor = new DiagramConnectionDefaultsEndCapAnchorSettings();
        }

        public DiagramConnectionDefaultsEndCapFillSettings Fill { get; set; }

        /// <summary>
        /// A string form of the fill; when it passes HasValue it is written as "fill" in place of
        /// the Fill object's JSON.
        /// </summary>
        internal string FillValue { get; set; }

        public DiagramConnectionDefaultsEndCapStrokeSettings Stroke { get; set; }

        /// <summary>
        /// A string form of the stroke, written as "stroke" in place of the Stroke object's JSON
        /// when it passes HasValue.
        /// </summary>
        internal string StrokeValue { get; set; }

        public string Type { get; set; }

        public string Path { get; set; }

        public DiagramConnectionDefaultsEndCapAnchorSettings Anchor { get; set; }

        public double? Radius { get; set; }

        /// <summary>
        /// With FillValue = "red" and Fill.Color = "blue", the output has "fill": "red" and Fill is
        /// never serialized; with FillValue unset, it has "fill": {"color": "blue"}.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            IDictionary<string, object> fillJson;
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

            if (StrokeValue.HasValue())
            {
                json["stroke"] = StrokeValue;
            }
            else
            {
                var strokeJson = Stroke.ToJson();
                if (strokeJson.Any())
                {
                    json["stroke"] = strokeJson;
                }
            }

            if (Type.HasValue())
            {
                json["type"] = Type;
            }

            if (Path.HasValue())
            {
                json["path"] = Path;
            }

            // The anchor has no string form, so its nested JSON is written whenever X or Y
            // produced an entry.
            var anchorJson = Anchor.ToJson();
            if (anchorJson.Any())
            {
                json["anchor"] = anchorJson;
            }

            if (Radius.HasValue)
            {
                json["radius"] = this.Radius;
            }
        }
    }
}
