/*
 * Builds the option dictionary shared by all chart series from an IChartSeries: name, opacity,
 * color and tooltip, each only when present. Serialize is virtual so that series kinds can
 * override it and add their own keys.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Writes the options every series has, each only when set; the kinds add their type and
    /// fields.
    /// </summary>
    internal class ChartSeriesSerializerBase : IChartSerializer
    {
        private readonly IChartSeries series;

        public ChartSeriesSerializerBase(IChartSeries series)
        {
            this.series = series;
        }

        public virtual IDictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (series.Name.HasValue())
            {
                result["name"] = series.Name;
            }

            if (series.Opacity.HasValue)
            {
                result["opacity"] = series.Opacity;
            }

            // A color handler takes precedence; the plain Color is written only when no handler
            // reports a value.
            if (series.ColorHandler?.HasValue() == true)
            {
                result["color"] = series.ColorHandler;
            }
            else if (series.Color.HasValue())
            {
                result["color"] = series.Color;
            }

            if (series.Tooltip != null)
            {
                // The tooltip writes itself through its own serializer, and an empty result is
                // dropped.
                var tooltip = series.Tooltip.CreateSerializer().Serialize();
                if (tooltip.Count > 0)
                {
                    result["tooltip"] = tooltip;
                }
            }

            return result;
        }
    }
}
