/*
 * Configures a radial gauge scale by writing values onto the settings object passed in and
 * returning the builder for chaining. Ticks and labels go through builders bound to the scale's
 * own sub-objects, and major and minor ticks share one builder type over two objects. Unlike the
 * linear scale builder, it sets start and end angles and a range distance instead of mirroring or
 * orientation.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the scale of a radial gauge.
    /// </summary>
    public class GaugeRadialScaleBuilder : IHideObjectMembers
    {
        private readonly GaugeRadialScale container;

        public GaugeRadialScaleBuilder(GaugeRadialScale settings)
        {
            container = settings;
        }

        public GaugeRadialScaleBuilder Min(double value)
        {
            // Min and Max are independent setters; nothing stops Min from exceeding Max.
            container.Min = value;
            return this;
        }

        public GaugeRadialScaleBuilder Max(double value)
        {
            container.Max = value;
            return this;
        }

        public GaugeRadialScaleBuilder MajorUnit(double value)
        {
            container.MajorUnit = value;
            return this;
        }

        public GaugeRadialScaleBuilder MinorUnit(double value)
        {
            container.MinorUnit = value;
            return this;
        }

        public GaugeRadialScaleBuilder Reverse(bool value)
        {
            container.Reverse = value;
            return this;
        }

        public GaugeRadialScaleBuilder MajorTicks(Action<GaugeScaleTicksBuilder> configurator)
        {
            configurator(new GaugeScaleTicksBuilder(container.MajorTicks));
            return this;
        }

        public GaugeRadialScaleBuilder MinorTicks(Action<GaugeScaleTicksBuilder> configurator)
        {
            configurator(new GaugeScaleTicksBuilder(container.MinorTicks));
            return this;
        }

        public GaugeRadialScaleBuilder StartAngle(double value)
        {
            // Stored unchecked: nothing here keeps StartAngle below EndAngle or within a single
            // turn.
            container.StartAngle = value;
            return this;
        }

        public GaugeRadialScaleBuilder EndAngle(double value)
        {
            container.EndAngle = value;
            return this;
        }

        public GaugeRadialScaleBuilder RangeSize(double value)
        {
            container.RangeSize = value;
            return this;
        }

        public GaugeRadialScaleBuilder RangeDistance(double value)
        {
            // Stored as given, with no check against the gauge's radius or against RangeSize.
            container.RangeDistance = value;
            return this;
        }

        public GaugeRadialScaleBuilder Labels(Action<GaugeRadialScaleLabelsBuilder> configurator)
        {
            configurator(new GaugeRadialScaleLabelsBuilder(container.Labels));
            return this;
        }
    }
}
