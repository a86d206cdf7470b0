/*
 * Edits an ArcGaugeScaleSettings object given to the constructor, one property per method, with
 * each method returning the builder for chaining. Labels, MajorTicks and MinorTicks open nested
 * builders over the scale's own child settings and run the delegate on them before returning. No
 * method checks ranges or relations between values, such as Min below Max or StartAngle below
 * EndAngle; each value is stored as given.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the <see cref="ArcGaugeScaleSettings"/> settings in place.
    /// </summary>
    public class ArcGaugeScaleSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The object every method writes to; the builder keeps no state of its own.
        /// </summary>
        private readonly ArcGaugeScaleSettings container;

        public ArcGaugeScaleSettingsBuilder(ArcGaugeScaleSettings settings)
        {
            container = settings;
        }

        public ArcGaugeScaleSettingsBuilder EndAngle(double value)
        {
            container.EndAngle = value;
            return this;
        }

        public ArcGaugeScaleSettingsBuilder Labels(Action<ArcGaugeScaleLabelsSettingsBuilder> configurator)
        {
            // The nested builder works on container.Labels, so its changes show up in this scale's
            // settings.
            configurator(new ArcGaugeScaleLabelsSettingsBuilder(container.Labels));
            return this;
        }

        public ArcGaugeScaleSettingsBuilder MajorTicks(Action<ArcGaugeScaleMajorTicksSettingsBuilder> configurator)
        {
            configurator(new ArcGaugeScaleMajorTicksSettingsBuilder(container.MajorTicks));
            return this;
        }

        public ArcGaugeScaleSettingsBuilder MajorUnit(double value)
        {
            container.MajorUnit = value;
            return this;
        }

        /// <summary>
        /// Max, Min, MajorUnit and MinorUnit are plain doubles here, and any value, including a
        /// negative one, is accepted.
        /// </summary>
        public ArcGaugeScaleSettingsBuilder Max(double value)
        {
            container.Max = value;
            return this;
        }

        public ArcGaugeScaleSettingsBuilder Min(double value)
        {
            container.Min = value;
            return this;
        }

        public ArcGaugeScaleSettingsBuilder MinorTicks(Action<ArcGaugeScaleMinorTicksSettingsBuilder> configurator)
        {
            configurator(new ArcGaugeScaleMinorTicksSettingsBuilder(container.MinorTicks));
            return this;
        }

        public ArcGaugeScaleSettingsBuilder MinorUnit(double value)
        {
            container.MinorUnit = value;
            return this;
        }

        /// <summary>
        /// Stored as a raw string, with no check against a list of allowed caps.
        /// </summary>
        public ArcGaugeScaleSettingsBuilder RangeLineCap(string value)
        {
            container.RangeLineCap = value;
            return this;
        }

        public ArcGaugeScaleSettingsBuilder RangePlaceholderColor(string value)
        {
            container.RangePlaceholderColor = value;
            return this;
        }

        public ArcGaugeScaleSettingsBuilder RangeSize(double value)
        {
            container.RangeSize = value;
            return this;
        }

        public ArcGaugeScaleSettingsBuilder RangeDistance(double value)
        {
            container.RangeDistance = value;
            return this;
        }

        /// <summary>
        /// Only sets the flag; how a reversed scale is drawn is decided outside this builder.
        /// </summary>
        public ArcGaugeScaleSettingsBuilder Reverse(bool value)
        {
            container.Reverse = value;
            return this;
        }

        public ArcGaugeScaleSettingsBuilder StartAngle(double value)
        {
            container.StartAngle = value;
            return this;
        }
    }
}
