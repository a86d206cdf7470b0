/*
 * Collects the chart area's background, border, margin and size into a dictionary. Each is added
 * only when set, and border and margin only when their serializers return entries.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The whole area of the chart: its background, border, margin and size.
    /// </summary>
    public class ChartArea
    {
        public ChartArea()
        {
            // Border and Margin start non-null; Serialize calls CreateSerializer on them without a
            // check, so assigning null to either makes it throw.
            Border = new ChartElementBorder();
            Margin = new ChartSpacing();
        }

        public string Background { get; set; }

        public ChartElementBorder Border { get; set; }

        public ChartSpacing Margin { get; set; }

        public int? Height { get; set; }

        public int? Width { get; set; }

        public IDictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Background.HasValue())
            {
                result["background"] = Background;
            }

            var border = Border.CreateSerializer().Serialize();
            if (border.Any())
            {
                result["border"] = border;
            }

            var margin = Margin.CreateSerializer().Serialize();
            if (margin.Any())
            {
                result["margin"] = margin;
            }

            if (Height.HasValue)
            {
                // Height and Width are sent as plain numbers; no range check is applied here, so 0
                // or negative values pass through.
                result["height"] = Height;
            }

            if (Width.HasValue)
            {
                result["width"] = Width;
            }

            return result;
        }
    }
}
