/*
 * Builds the option dictionary for a ChartTooltip, adding a key only for an option that is set.
 * Strings count as set when HasValue() holds and nullables when they hold a value. The nested
 * border and padding dictionaries are stored only when they have entries. Shared and
 * SharedTemplate are written after the other options.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    internal class ChartTooltipSerializer : IChartSerializer
    {
        private readonly ChartTooltip tooltip;

        public ChartTooltipSerializer(ChartTooltip tooltip)
        {
            this.tooltip = tooltip;
        }

        /// <summary>
        /// Virtual, so a derived serializer can call this and add or replace keys in the returned
        /// dictionary.
        /// </summary>
        public virtual IDictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (tooltip.Background.HasValue())
            {
                result["background"] = tooltip.Background;
            }

            var border = tooltip.Border.CreateSerializer().Serialize();
            if (border.Any())
            {
                result["border"] = border;
            }

            if (tooltip.Color.HasValue())
            {
                result["color"] = tooltip.Color;
            }

            if (tooltip.Font.HasValue())
            {
                result["font"] = tooltip.Font;
            }

            if (tooltip.Format.HasValue())
            {
                result["format"] = tooltip.Format;
            }

            // The nullable is stored directly; because it holds a value, boxing yields a plain
            // double, not a nullable.
            if (tooltip.Opacity.HasValue)
            {
                result["opacity"] = tooltip.Opacity;
            }

            var padding = tooltip.Padding.CreateSerializer().Serialize();
            if (padding.Any())
            {
                result["padding"] = padding;
            }

            if (tooltip.Template.HasValue())
            {
                result["template"] = tooltip.Template;
            }

            if (tooltip.Visible.HasValue)
            {
                result["visible"] = tooltip.Visible;
            }

            // Shared and SharedTemplate are checked separately, so a shared template is sent even
            // when Shared itself is unset.
            if (tooltip.Shared.HasValue)
            {
                result["shared"] = tooltip.Shared;
            }

            if (tooltip.SharedTemplate.HasValue())
            {
                result["sharedTemplate"] = tooltip.SharedTemplate;
            }

            return result;
        }
    }
}
