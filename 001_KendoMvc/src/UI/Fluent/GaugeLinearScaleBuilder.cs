/*
 * Configures a linear gauge scale by writing values onto the settings object passed in and
 * returning the builder for chaining. Tick marks and labels are configured through builders bound
 * to the scale's own sub-objects, and major and minor ticks use the same builder type over two
 * different objects. Nothing here checks that Min is below Max or that the units divide the range.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the scale of a linear gauge.
    /// </summary>
    public class GaugeLinearScaleBuilder : IHideObjectMembers
    {
        private readonly GaugeLinearScale container;

        public GaugeLinearScaleBuilder(GaugeLinearScale settings)
        {
            container = settings;
        }

        public GaugeLinearScaleBuilder Min(double value)
        {
            container.Min = value;
            return this;
        }

        public GaugeLinearScaleBuilder Max(double value)
        {
            container.Max = value;
            return this;
        }

        public GaugeLinearScaleBuilder MajorUnit(double value)
        {
            container.MajorUnit = value;
            return this;
        }

        public GaugeLinearScaleBuilder MinorUnit(double value)
        {
            container.MinorUnit = value;
            return this;
        }

        public GaugeLinearScaleBuilder Reverse(bool value)
        {
            container.Reverse = value;
            return this;
        }

        public GaugeLinearScaleBuilder MajorTicks(Action<GaugeScaleTicksBuilder> configurator)
        {
            // MajorTicks and MinorTicks differ only in which tick object the builder wraps; the
            // builder type cannot tell them apart.
            configurator(new GaugeScaleTicksBuilder(container.MajorTicks));
            return this;
        }

        public GaugeLinearScaleBuilder MinorTicks(Action<GaugeScaleTicksBuilder> configurator)
        {
            configurator(new GaugeScaleTicksBuilder(container.MinorTicks));
            return this;
        }

        public GaugeLinearScaleBuilder Mirror(bool value)
        {
            container.Mirror = value;
            return this;
        }

        public GaugeLinearScaleBuilder Vertical(bool value)
        {
            container.Vertical = value;
            return this;
        }

        /// <summary>
        /// Stored as given, with no check on its sign or against the scale's length.
        /// </summary>
        public GaugeLinearScaleBuilder RangeSize(double value)
        {
            container.RangeSize = value;
            return this;
        }

        public GaugeLinearScaleBuilder Labels(Action<GaugeLinearScaleLabelsBuilder> configurator)
        {
            configurator(new GaugeLinearScaleLabelsBuilder(container.Labels));
            return this;
        }
    }
}
