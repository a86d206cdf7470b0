/*
 * Writes the highlight options of a series point: visible, color and opacity when they are set,
 * then the border and line through their own serializers, each added only when non-empty. The
 * constructor creates Border and Line so Serialize can call them directly; both have public
 * setters and must stay non-null.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// How a series point looks while it is highlighted.
    /// </summary>
    public class ChartSeriesHighlight
    {
        public ChartSeriesHighlight()
        {
            Border = new ChartElementBorder();
            Line = new ChartAreaLine();
        }

        public bool? Visible { get; set; }

        public string Color { get; set; }

        public double? Opacity { get; set; }

        public ChartElementBorder Border { get; set; }

        public ChartAreaLine Line { get; set; }

        public IDictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            if (Color.HasValue())
            {
                result["color"] = Color;
            }

            if (Opacity.HasValue)
            {
                result["opacity"] = Opacity;
            }

            var border = Border.CreateSerializer().Serialize();
            if (border.Any())
            {
                result["border"] = border;
            }

            // Line is a ChartAreaLine, so it is written with that type's serializer whatever kind
            // of series holds this highlight.
            var line = Line.CreateSerializer().Serialize();
            if (line.Any())
            {
                result["line"] = line;
            }

            return result;
        }
    }
}
