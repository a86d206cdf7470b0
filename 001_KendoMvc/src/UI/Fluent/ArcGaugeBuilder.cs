/*
 * Fluent builder for an ArcGauge component held by the base class. Scalar setters assign one
 * property of Component and return the builder, while Colors, GaugeArea and Scale create a
 * sub-builder over the matching child object, run the caller's delegate on it immediately and then
 * return.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures a <see cref="ArcGauge"/>.
    /// </summary>
    public class ArcGaugeBuilder : WidgetBuilderBase<ArcGauge, ArcGaugeBuilder>
    {
        public ArcGaugeBuilder(ArcGauge component)
            : base(component)
        {
        }

        public ArcGaugeBuilder CenterTemplate(string value)
        {
            Component.CenterTemplate = value;
            return this;
        }

        public ArcGaugeBuilder CenterTemplateId(string value)
        {
            Component.CenterTemplateId = value;
            return this;
        }

        public ArcGaugeBuilder Color(string value)
        {
            Component.Color = value;
            return this;
        }

        public ArcGaugeBuilder Colors(Action<ArcGaugeColorFactory> configurator)
        {
            // The factory receives Component.Colors itself, so colors added in the delegate land
            // on the gauge.
            configurator(new ArcGaugeColorFactory(Component.Colors));
            return this;
        }

        public ArcGaugeBuilder GaugeArea(Action<ArcGaugeGaugeAreaSettingsBuilder> configurator)
        {
            configurator(new ArcGaugeGaugeAreaSettingsBuilder(Component.GaugeArea));
            return this;
        }

        public ArcGaugeBuilder Opacity(double value)
        {
            Component.Opacity = value;
            return this;
        }

        public ArcGaugeBuilder Scale(Action<ArcGaugeScaleSettingsBuilder> configurator)
        {
            // Each call wraps whatever Component.Scale holds at that moment and edits it in place
            // through ArcGaugeScaleSettingsBuilder.
            configurator(new ArcGaugeScaleSettingsBuilder(Component.Scale));
            return this;
        }

        public ArcGaugeBuilder Theme(string value)
        {
            Component.Theme = value;
            return this;
        }

        public ArcGaugeBuilder Transitions(bool value)
        {
            Component.Transitions = value;
            return this;
        }

        public ArcGaugeBuilder Value(double value)
        {
            Component.Value = value;
            return this;
        }
    }
}
