/*
 * Holds colour, dash type and width for a diagram stroke and writes each into a JSON dictionary
 * only when it is set.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    public class DiagramStrokeSettings : JsonObject
    {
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

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (this.Color.HasValue())
            {
                json["color"] = this.Color;
            }
            if (this.DashType != null)
            {
                // The nullable DashType is passed straight to the static Serialize extension,
                // which gets a non-null value because of the check above.
                json["dashType"] = DiagramDashTypeExtensions.Serialize(DashType);
            }
            if (this.Width != null)
            {
                json["width"] = Width;
            }
        }
    }
}
