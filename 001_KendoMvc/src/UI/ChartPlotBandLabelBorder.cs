using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Border of a plot band label. Only the options that are set are written.
    /// </summary>
    public class ChartPlotBandLabelBorder : JsonObject
    {
        public string Color { get; set; }

        public ChartDashType? DashType { get; set; }

        public double? Width { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Color.HasValue())
            {
                json["color"] = Color;
            }

            if (DashType.HasValue)
            {
                json["dashType"] = DashType.Serialize();
            }

            if (Width.HasValue)
            {
                json["width"] = Width;
            }
        }
    }
}
