/*
 * Configures a CircularGauge through chained calls on its component. Plain values such as Value,
 * Opacity and Theme are written directly. Colors, GaugeArea and Scale pass the component's
 * existing nested objects to sub-builders or factories, which a caller-supplied action then edits
 * in place.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures a <see cref="CircularGauge"/>.
    /// </summary>
    public class CircularGaugeBuilder : WidgetBuilderBase<CircularGauge, CircularGaugeBuilder>
    {
        public CircularGaugeBuilder(CircularGauge component)
            : base(component)
        {
        }

        public CircularGaugeBuilder CenterTemplate(string value)
        {
            Component.CenterTemplate = value;
            return this;
        }

        /// <summary>
        /// CenterTemplateId and CenterTemplate are separate properties, and setting one does not
        /// clear the other, so both can end up set.
        /// </summary>
        public CircularGaugeBuilder CenterTemplateId(string value)
        {
            Component.CenterTemplateId = value;
            return this;
        }

        public CircularGaugeBuilder Color(string value)
        {
            Component.Color = value;
            return this;
        }

        /// <summary>
        /// The factory wraps Component.Colors itself, so colors added in a second Colors call go
        /// into the same collection as the first.
        /// </summary>
        public CircularGaugeBuilder Colors(Action<CircularGaugeColorFactory> configurator)
        {
            configurator(new CircularGaugeColorFactory(Component.Colors));
            return this;
        }

        public CircularGaugeBuilder GaugeArea(Action<CircularGaugeGaugeAreaSettingsBuilder> configurator)
        {
            configurator(new CircularGaugeGaugeAreaSettingsBuilder(Component.GaugeArea));
            return this;
        }

        /// <summary>
        /// The opacity is stored unchecked, so values outside 0 to 1 are accepted here.
        /// </summary>
        public CircularGaugeBuilder Opacity(double value)
        {
            Component.Opacity = value;
            return this;
        }

        public CircularGaugeBuilder Scale(Action<CircularGaugeScaleSettingsBuilder> configurator)
        {
            configurator(new CircularGaugeScaleSettingsBuilder(Component.Scale));
            return this;
        }

        public CircularGaugeBuilder Theme(string value)
        {
            Component.Theme = value;
            return this;
        }

        public CircularGaugeBuilder Transitions(bool value)
        {
            Component.Transitions = value;
            return this;
        }

        /// <summary>
        /// The value is not compared with the scale's Min and Max in this method. For example,
        /// Value(150) with Max(100) is stored as 150.
        /// </summary>
        public CircularGaugeBuilder Value(double value)
        {
            Component.Value = value;
            return this;
        }
    }
}
