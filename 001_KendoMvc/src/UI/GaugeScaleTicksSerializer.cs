/*
 * Turns a GaugeScaleTicks settings object into a dictionary of client options. Each of size,
 * width, dashType, visible and color is added only when that setting has a value, so unset options
 * are absent from the result.
 */
using System.Collections.Generic;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    internal class GaugeScaleTicksSerializer: IChartSerializer
    {
        private readonly GaugeScaleTicks ticks;

        public GaugeScaleTicksSerializer(GaugeScaleTicks ticks)
        {
            this.ticks = ticks;
        }

        public virtual IDictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();
            
            // Each condition is passed as a lambda and checked when the entry is added, but each
            // value argument, including DashType.Serialize(), is computed before the call.
            FluentDictionary.For(result)
                .Add("size", ticks.Size, () => ticks.Size.HasValue)
                .Add("width", ticks.Width, () => ticks.Width.HasValue)
                .Add("dashType", ticks.DashType.Serialize(), () => ticks.DashType.HasValue)
                .Add("visible", ticks.Visible, () => ticks.Visible.HasValue)
                .Add("color", ticks.Color, () => ticks.Color.HasValue());

            return result;
        }
    }
}
