using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A band of an axis drawn in its own color, from one value to another. Only the options that are set are written.
    /// </summary>
    public class ChartPlotBand : JsonObject
    {
        public object From { get; set; }

        public object To { get; set; }

        public string Color { get; set; }

        public double? Opacity { get; set; }

        public ChartPlotBandLabel Label { get; } = new ChartPlotBandLabel();

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (From != null)
            {
                json["from"] = From;
            }

            if (To != null)
            {
                json["to"] = To;
            }

            if (Color.HasValue())
            {
                json["color"] = Color;
            }

            if (Opacity.HasValue)
            {
                json["opacity"] = Opacity;
            }

            var label = Label.ToJson();
            if (label.Any())
            {
                json["label"] = label;
            }
        }
    }
}
