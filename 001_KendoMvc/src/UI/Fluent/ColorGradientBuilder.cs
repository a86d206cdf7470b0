/*
 * Configures a ColorGradient widget. Value and format options are written directly to the
 * component. ContrastTool switches the tool on before handing its settings to a sub-builder.
 * Messages and Events pass the component's existing objects to builders that the caller's action
 * fills in place.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the ColorGradient widget.
    /// </summary>
    public class ColorGradientBuilder : WidgetBuilderBase<ColorGradient, ColorGradientBuilder>
    {
        public ColorGradientBuilder(ColorGradient component) : base(component)
        {
        }

        public ColorGradientBuilder Opacity(bool value)
        {
            Component.Opacity = value;
            return this;
        }

        public ColorGradientBuilder Input(bool value)
        {
            Component.Input = value;
            return this;
        }

        /// <summary>
        /// The color string is stored as given, with no parsing or check against Format.
        /// </summary>
        public ColorGradientBuilder Value(string value)
        {
            Component.Value = value;
            return this;
        }

        public ColorGradientBuilder Format(ColorGradientFormat value)
        {
            Component.Format = value;
            return this;
        }

        /// <summary>
        /// The sequence is assigned as is, with no check that it contains or matches the single
        /// Format value.
        /// </summary>
        public ColorGradientBuilder Formats(IEnumerable<string> value)
        {
            Component.Formats = value;
            return this;
        }

        public ColorGradientBuilder Size(ComponentSize value)
        {
            Component.Size = value;
            return this;
        }

        /// <summary>
        /// Enabled is set before the configurator runs, so even an empty action turns the tool on.
        /// The contrast tool builder only offers BackgroundColor, so it has no way to switch the
        /// tool back off.
        /// </summary>
        public ColorGradientBuilder ContrastTool(Action<ColorGradientContrastToolSettingsBuilder> configurator)
        {
            Component.ContrastTool.Enabled = true;
            configurator(new ColorGradientContrastToolSettingsBuilder(Component.ContrastTool));
            return this;
        }

        public ColorGradientBuilder Messages(Action<ColorGradientMessagesSettingsBuilder> configurator)
        {
            configurator(new ColorGradientMessagesSettingsBuilder(Component.Messages));
            return this;
        }

        public ColorGradientBuilder Events(Action<ColorGradientEventBuilder> configurator)
        {
            configurator(new ColorGradientEventBuilder(Component.Events));
            return this;
        }
    }
}
