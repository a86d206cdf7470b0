/*
 * Wraps a GaugeScaleTicks object and writes each chained call straight onto it, returning the same
 * builder; values pass through unchecked, so a repeated call overwrites the earlier one.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the major or minor ticks of a gauge scale.
    /// </summary>
    public class GaugeScaleTicksBuilder : IHideObjectMembers
    {
        private readonly GaugeScaleTicks container;

        public GaugeScaleTicksBuilder(GaugeScaleTicks settings)
        {
            container = settings;
        }

        /// <summary>
        /// Size and Width are stored as given; no range is enforced here, so zero or negative
        /// values reach the settings unchanged.
        /// </summary>
        public GaugeScaleTicksBuilder Size(double value)
        {
            container.Size = value;
            return this;
        }

        public GaugeScaleTicksBuilder Width(double value)
        {
            container.Width = value;
            return this;
        }

        public GaugeScaleTicksBuilder DashType(ChartDashType value)
        {
            container.DashType = value;
            return this;
        }

        public GaugeScaleTicksBuilder Visible(bool value)
        {
            container.Visible = value;
            return this;
        }

        public GaugeScaleTicksBuilder Color(string value)
        {
            container.Color = value;
            return this;
        }
    }
}
