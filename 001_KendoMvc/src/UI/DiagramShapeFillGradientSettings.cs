/*
 * Collects the settings of a gradient fill for a diagram shape (type, geometry and colour stops)
 * and writes only the set ones into a JSON dictionary. Stops starts as an empty list, so Serialize
 * can convert it without a null check.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    public class DiagramShapeFillGradientSettings : JsonObject
    {
        public DiagramShapeFillGradientSettings()
        {
            this.Stops = new List<DiagramShapeFillGradientSettingsStop>();
        }

        public string Type
        {
            get; set;
        }
        public double[] Center
        {
            get; set;
        }
        public double? Radius
        {
            get; set;
        }
        public double[] Start
        {
            get; set;
        }
        public double[] End
        {
            get; set;
        }

        public List<DiagramShapeFillGradientSettingsStop> Stops
        {
            get; set;
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (this.Type.HasValue())
            {
                json["type"] = this.Type;
            }
            // Center, Start and End are skipped only when null, so an empty array still adds a
            // key, and the array reference itself goes into the dictionary.
            if (this.Center != null)
            {
                json["center"] = this.Center;
            }
            if (this.Radius != null)
            {
                json["radius"] = this.Radius;
            }
            if (this.Start != null)
            {
                json["start"] = this.Start;
            }
            if (this.End != null)
            {
                json["end"] = this.End;
            }

            var stopsItems = this.Stops.ToJson();

            // Stops are written only if the conversion yields at least one entry.
            if (stopsItems.Any())
            {
                json["stops"] = stopsItems;
            }
        }
    }
}
