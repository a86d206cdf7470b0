/*
 * Edits the scale settings of a circular gauge in place. Numeric and text options are written
 * directly to the settings object given to the constructor. Labels, MajorTicks and MinorTicks wrap
 * the existing nested settings in their own builders for a caller-supplied action. No method
 * checks a value against any other value.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the <see cref="CircularGaugeScaleSettings"/> settings in place.
    /// </summary>
    public class CircularGaugeScaleSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// This is assigned once by the constructor, and every setter and nested builder works on
        /// this same instance.
        /// </summary>
        private readonly CircularGaugeScaleSettings container;

        public CircularGaugeScaleSettingsBuilder(CircularGaugeScaleSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// The nested builder wraps container.Labels as it is, so the configurator edits the
        /// existing labels settings rather than a replacement.
        /// </summary>
        public CircularGaugeScaleSettingsBuilder Labels(Action<CircularGaugeScaleLabelsSettingsBuilder> configurator)
        {
            configurator(new CircularGaugeScaleLabelsSettingsBuilder(container.Labels));
            return this;
        }

        public CircularGaugeScaleSettingsBuilder MajorTicks(Action<CircularGaugeScaleMajorTicksSettingsBuilder> configurator)
        {
            configurator(new CircularGaugeScaleMajorTicksSettingsBuilder(container.MajorTicks));
            return this;
        }

        /// <summary>
        /// Zero and negative units are stored without a check, and nothing ties MajorUnit to
        /// MinorUnit.
        /// </summary>
        public CircularGaugeScaleSettingsBuilder MajorUnit(double value)
        {
            container.MajorUnit = value;
            return this;
        }

        /// <summary>
        /// Max is not compared with Min. For example, Min(100).Max(0) stores both values unchanged.
        /// </summary>
        public CircularGaugeScaleSettingsBuilder Max(double value)
        {
            container.Max = value;
            return this;
        }

        public CircularGaugeScaleSettingsBuilder Min(double value)
        {
            container.Min = value;
            return this;
        }

        /// <summary>
        /// This works like MajorTicks but on the separate container.MinorTicks object, so the two
        /// tick sets are configured independently.
        /// </summary>
        public CircularGaugeScaleSettingsBuilder MinorTicks(Action<CircularGaugeScaleMinorTicksSettingsBuilder> configurator)
        {
            configurator(new CircularGaugeScaleMinorTicksSettingsBuilder(container.MinorTicks));
            return this;
        }

        public CircularGaugeScaleSettingsBuilder MinorUnit(double value)
        {
            container.MinorUnit = value;
            return this;
        }

        public CircularGaugeScaleSettingsBuilder RangeLineCap(string value)
        {
            container.RangeLineCap = value;
            return this;
        }

        public CircularGaugeScaleSettingsBuilder RangePlaceholderColor(string value)
        {
            container.RangePlaceholderColor = value;
            return this;
        }

        public CircularGaugeScaleSettingsBuilder RangeSize(double value)
        {
            container.RangeSize = value;
            return this;
        }

        public CircularGaugeScaleSettingsBuilder Reverse(bool value)
        {
            container.Reverse = value;
            return this;
        }

        /// <summary>
        /// The angle is stored as given, with no normalisation or range limit applied here.
        /// </summary>
        public CircularGaugeScaleSettingsBuilder StartAngle(double value)
        {
            container.StartAngle = value;
            return this;
        }
    }
}
