/*
 * Sets the options of a PivotConfigurator by writing each value straight to the component and
 * returning the builder, so calls chain. Sortable differs from the flat setters: it hands a
 * callback a settings builder over the component's Sortable object.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Defines the fluent interface for configuring the <see cref="PivotConfigurator"/>.
    /// </summary>
    public class PivotConfiguratorBuilder : WidgetBuilderBase<PivotConfigurator, PivotConfiguratorBuilder>
    {
        public PivotConfiguratorBuilder(PivotConfigurator component) : base(component)
        {
        }

        /// <summary>
        /// The data source is given as a string here, unlike PivotGridBuilder.DataSource, which
        /// takes a configuring callback.
        /// </summary>
        public PivotConfiguratorBuilder DataSource(string value)
        {
            Component.DataSource = value;
            return this;
        }

        public PivotConfiguratorBuilder Filterable(bool value)
        {
            Component.Filterable = value;
            return this;
        }

        public PivotConfiguratorBuilder Filterable()
        {
            return Filterable(true);
        }

        public PivotConfiguratorBuilder Height(string value)
        {
            Component.Height = value;
            return this;
        }

        public PivotConfiguratorBuilder Sortable(Action<PivotConfiguratorSortableSettingsBuilder> configurator)
        {
            configurator(new PivotConfiguratorSortableSettingsBuilder(Component.Sortable));
            return this;
        }
    }
}
