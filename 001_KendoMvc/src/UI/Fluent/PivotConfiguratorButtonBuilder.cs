/*
 * Sets a PivotConfiguratorButton's text and the string that links it to a configurator. Both
 * values are stored on the component as given, and each call returns the builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Defines the fluent interface for configuring the <see cref="PivotConfiguratorButton"/>.
    /// </summary>
    public class PivotConfiguratorButtonBuilder : WidgetBuilderBase<PivotConfiguratorButton, PivotConfiguratorButtonBuilder>
    {
        public PivotConfiguratorButtonBuilder(PivotConfiguratorButton component) : base(component)
        {
        }

        public PivotConfiguratorButtonBuilder Configurator(string value)
        {
            Component.Configurator = value;
            return this;
        }

        public PivotConfiguratorButtonBuilder Text(string value)
        {
            Component.Text = value;
            return this;
        }
    }
}
