using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// One color range of the gauge value. Only the options that are set are written.
    /// </summary>
    public class ArcGaugeColor : JsonObject
    {
        public string Color { get; set; }

        public double? From { get; set; }

        public double? To { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Color.HasValue())
            {
                json["color"] = Color;
            }

            if (From.HasValue)
            {
                json["from"] = From;
            }

            if (To.HasValue)
            {
                json["to"] = To;
            }
        }
    }
}
