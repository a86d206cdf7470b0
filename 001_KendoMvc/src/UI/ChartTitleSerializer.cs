/*
 * Builds a dictionary of a ChartTitle's options in which a key appears only for an option that is
 * set. Text options must pass HasValue(), nullable ones must hold a value, and the border, margin
 * and padding dictionaries are nested only when they hold entries. The title is captured in the
 * constructor and read afresh on each Serialize call, so changes made to it before a call show up
 * in that call's result.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    internal class ChartTitleSerializer : IChartSerializer
    {
        private readonly ChartTitle title;

        public ChartTitleSerializer(ChartTitle title)
        {
            this.title = title;
        }

        public IDictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (title.Text.HasValue())
            {
                result["text"] = title.Text;
            }

            if (title.Font.HasValue())
            {
                result["font"] = title.Font;
            }

            if (title.Color.HasValue())
            {
                result["color"] = title.Color;
            }

            if (title.Background.HasValue())
            {
                result["background"] = title.Background;
            }

            if (title.Position.HasValue)
            {
                // Position and Align are nullable; only a set value is passed to the Serialize
                // extension, and what it returns is stored, not the enum value itself.
                result["position"] = title.Position.Serialize();
            }

            if (title.Align.HasValue)
            {
                result["align"] = title.Align.Serialize();
            }

            if (title.Visible.HasValue)
            {
                result["visible"] = title.Visible;
            }

            // Border, Margin and Padding are dereferenced without null checks, so each must be
            // non-null. Each one builds its own serializer, and an empty result leaves no key
            // rather than an empty object.
            var border = title.Border.CreateSerializer().Serialize();
            if (border.Any())
            {
                result["border"] = border;
            }

            var margin = title.Margin.CreateSerializer().Serialize();
            if (margin.Any())
            {
                result["margin"] = margin;
            }

            var padding = title.Padding.CreateSerializer().Serialize();
            if (padding.Any())
            {
                result["padding"] = padding;
            }

            return result;
        }
    }
}
