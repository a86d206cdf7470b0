/*
 * Sets the options of a PivotConfiguratorV2, with each call writing one property on the component
 * and returning the builder. Unlike PivotConfiguratorBuilder, Sortable is a plain flag here, and
 * Navigatable and Orientation are added. Every boolean option has a parameterless overload that
 * means true.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Defines the fluent interface for configuring the <see cref="PivotConfiguratorV2"/>.
    /// </summary>
    public class PivotConfiguratorV2Builder : WidgetBuilderBase<PivotConfiguratorV2, PivotConfiguratorV2Builder>
    {
        public PivotConfiguratorV2Builder(PivotConfiguratorV2 component) : base(component)
        {
        }

        /// <summary>
        /// The data source is given as a string, so the component holds only that value, not a
        /// configured data source.
        /// </summary>
        public PivotConfiguratorV2Builder DataSource(string value)
        {
            Component.DataSource = value;
            return this;
        }

        public PivotConfiguratorV2Builder Filterable(bool value)
        {
            Component.Filterable = value;
            return this;
        }

        public PivotConfiguratorV2Builder Filterable()
        {
            return Filterable(true);
        }

        public PivotConfiguratorV2Builder Sortable(bool value)
        {
            Component.Sortable = value;
            return this;
        }

        public PivotConfiguratorV2Builder Sortable()
        {
            return Sortable(true);
        }

        public PivotConfiguratorV2Builder Navigatable(bool value)
        {
            Component.Navigatable = value;
            return this;
        }

        public PivotConfiguratorV2Builder Navigatable()
        {
            return Navigatable(true);
        }

        /// <summary>
        /// Orientation is a free string; no value is checked here.
        /// </summary>
        public PivotConfiguratorV2Builder Orientation(string value)
        {
            Component.Orientation = value;
            return this;
        }

        public PivotConfiguratorV2Builder Height(string value)
        {
            Component.Height = value;
            return this;
        }
    }
}
