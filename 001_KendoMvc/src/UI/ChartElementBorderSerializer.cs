/*
 * Turns one element border into a dictionary of client options. Width, color, dash type and
 * opacity are each added only when set, so unset options leave no key.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    internal class ChartElementBorderSerializer : IChartSerializer
    {
        /// <summary>
        /// The border is kept by reference, so changes made to it after the serializer is created
        /// still show up in the output.
        /// </summary>
        private readonly ChartElementBorder border;

        public ChartElementBorderSerializer(ChartElementBorder border)
        {
            this.border = border;
        }

        public IDictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (border.Width.HasValue)
            {
                result["width"] = border.Width;
            }

            if (border.Color.HasValue())
            {
                result["color"] = border.Color;
            }

            if (border.DashType.HasValue)
            {
                // The dash type is written as its client name, for example Dot as "dot", not as
                // the enum number.
                result["dashType"] = border.DashType.Serialize();
            }

            if (border.Opacity.HasValue)
            {
                result["opacity"] = border.Opacity;
            }

            return result;
        }
    }
}
