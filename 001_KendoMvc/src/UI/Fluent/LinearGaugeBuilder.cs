/*
 * Configures a LinearGauge: pointers are appended to a list, the scale is configured through a
 * sub-builder, and the theme and transitions are plain values.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures a <see cref="LinearGauge"/>.
    /// </summary>
    public class LinearGaugeBuilder : WidgetBuilderBase<LinearGauge, LinearGaugeBuilder>
    {
        public LinearGaugeBuilder(LinearGauge component)
            : base(component)
        {
        }

        /// <summary>
        /// Adds a pointer; call it once for each pointer the gauge shows.
        /// </summary>
        public LinearGaugeBuilder Pointer(Action<GaugeLinearPointerBuilder> configurator)
        {
            // Each call creates a new pointer and appends it before configuring it, so two calls
            // give the gauge two pointers, in call order.
            var pointer = new GaugeLinearPointer();
            Component.Pointers.Add(pointer);
            configurator(new GaugeLinearPointerBuilder(pointer));
            return this;
        }

        public LinearGaugeBuilder Scale(Action<GaugeLinearScaleBuilder> configurator)
        {
            // The scale is a single object, so repeated calls edit the same scale.
            configurator(new GaugeLinearScaleBuilder(Component.Scale));
            return this;
        }

        public LinearGaugeBuilder Theme(string value)
        {
            Component.Theme = value;
            return this;
        }

        public LinearGaugeBuilder Transitions(bool value)
        {
            Component.Transitions = value;
            return this;
        }
    }
}
