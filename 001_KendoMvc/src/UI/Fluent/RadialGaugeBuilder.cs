/*
 * Configures a radial gauge component held by the base builder. Pointers are appended to its list,
 * while scale, theme and transitions are set on the single component. Each method returns the
 * builder so calls chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures a <see cref="RadialGauge"/>.
    /// </summary>
    public class RadialGaugeBuilder : WidgetBuilderBase<RadialGauge, RadialGaugeBuilder>
    {
        public RadialGaugeBuilder(RadialGauge component)
            : base(component)
        {
        }

        /// <summary>
        /// Adds a pointer; call it once for each pointer the gauge shows.
        /// </summary>
        public RadialGaugeBuilder Pointer(Action<GaugeRadialPointerBuilder> configurator)
        {
            // The pointer is added before the configurator runs, so it stays in the list even if
            // the action throws partway through.
            var pointer = new GaugeRadialPointer();
            Component.Pointers.Add(pointer);
            configurator(new GaugeRadialPointerBuilder(pointer));
            return this;
        }

        public RadialGaugeBuilder Scale(Action<GaugeRadialScaleBuilder> configurator)
        {
            // The scale is the component's own object, so several Scale calls amend the same scale
            // rather than replacing it.
            configurator(new GaugeRadialScaleBuilder(Component.Scale));
            return this;
        }

        public RadialGaugeBuilder Theme(string value)
        {
            Component.Theme = value;
            return this;
        }

        public RadialGaugeBuilder Transitions(bool value)
        {
            Component.Transitions = value;
            return this;
        }
    }
}
