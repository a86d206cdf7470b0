/*
 * Groups the fill, stroke and radius of editable midpoints, nesting the fill and stroke objects'
 * own JSON under their keys and adding the radius when it is set.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using System.Linq;

namespace Kendo.Mvc.UI
{
    public class DiagramConnectionDefaultsEditablePointsMidpointSettings : JsonObject
    {
        /// <summary>
        /// Serialize calls ToJson on Fill and Stroke without a null check, so both are created
        /// here.
        /// </summary>
        public DiagramConnectionDefaultsEditablePointsMidpointSettings()
        {
            this.Fill = new DiagramConnectionDefaultsEditablePointsMidpointFillSettings();
            this.Stroke = new DiagramConnectionDefaultsEditablePointsMidpointStrokeSettings();
        }

        public DiagramConnectionDefaultsEditablePointsMidpointFillSettings Fill { get; set; }

        public DiagramConnectionDefaultsEditablePointsMidpointStrokeSettings Stroke { get; set; }

        public double? Radius { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // An empty child dictionary means no fill value was set, so "fill" is left out instead
            // of being written as an empty object; stroke follows the same rule.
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
