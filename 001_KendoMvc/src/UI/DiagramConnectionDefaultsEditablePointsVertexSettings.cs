/*
 * Groups the fill, stroke and radius of editable vertex points, nesting each child's JSON under
 * its key only when that child produced at least one entry.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using System.Linq;

namespace Kendo.Mvc.UI
{
    public class DiagramConnectionDefaultsEditablePointsVertexSettings : JsonObject
    {
        /// <summary>
        /// Both children exist from the start because Serialize calls ToJson on them without a null
        /// check.
        /// </summary>
        public DiagramConnectionDefaultsEditablePointsVertexSettings()
        {
            this.Fill = new DiagramConnectionDefaultsEditablePointsVertexFillSettings();
            this.Stroke = new DiagramConnectionDefaultsEditablePointsVertexStrokeSettings();
        }

        public DiagramConnectionDefaultsEditablePointsVertexFillSettings Fill { get; set; }

        public DiagramConnectionDefaultsEditablePointsVertexStrokeSettings Stroke { get; set; }

        public double? Radius { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Checking Any before assigning keeps "fill" and "stroke" out of the output when their
            // objects have nothing set.
            var fillJson = Fill.ToJson();
            if (fillJson.Any())
            {
                json["fill"] = fillJson;
            }

            var strokeJson = Stroke.ToJson();
            if (strokeJson.Any())
            {
                json["stroke"] = strokeJson;
            }

            if (Radius.HasValue)
            {
                json["radius"] = this.Radius;
            }
        }
    }
}
