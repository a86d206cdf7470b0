/*
 * Turns a chart line's width, color, opacity, visibility, dash type, skip and step into a
 * dictionary of client options, adding each only when it is set.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    internal class ChartLineSerializer : IChartSerializer
    {
        /// <summary>
        /// The field is typed to the line base, so any derived line, such as ChartLine, can share
        /// this serializer.
        /// </summary>
        private readonly ChartLineBase line;

        public ChartLineSerializer(ChartLineBase line)
        {
            this.line = line;
        }

        public virtual IDictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (line.Width.HasValue)
            {
                result["width"] = line.Width;
            }

            if (line.Color.HasValue())
            {
                result["color"] = line.Color;
            }

            if (line.Opacity.HasValue)
            {
                result["opacity"] = line.Opacity;
            }

            // Visible is written when it is explicitly false as well as when it is true.
            if (line.Visible.HasValue)
            {
                result["visible"] = line.Visible;
            }

            if (line.DashType.HasValue)
            {
                // The dash type is written as its client name, for example LongDash as "longDash".
                result["dashType"] = line.DashType.Serialize();
            }

            if (line.Skip.HasValue)
            {
                result["skip"] = line.Skip;
            }

            if (line.Step.HasValue)
            {
                result["step"] = line.Step;
            }

            return result;
        }
    }
}
