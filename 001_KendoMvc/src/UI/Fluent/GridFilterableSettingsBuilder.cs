/*
 * Writes each chained call onto the GridFilterableSettings it was given, which GridBuilder takes
 * from Component.Filterable, and returns the same builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the grid's filtering.
    /// </summary>
    public class GridFilterableSettingsBuilder : IHideObjectMembers
    {
        private readonly GridFilterableSettings settings;

        public GridFilterableSettingsBuilder(GridFilterableSettings settings)
        {
            this.settings = settings;
        }

        public GridFilterableSettingsBuilder Enabled(bool value)
        {
            // GridBuilder.Filterable(Action) sets Enabled to true before the lambda runs, so
            // Enabled(false) here still turns filtering off.
            settings.Enabled = value;
            return this;
        }

        /// <summary>
        /// Whether the filter menu offers a second condition.
        /// </summary>
        public GridFilterableSettingsBuilder Extra(bool value)
        {
            settings.Extra = value;
            return this;
        }

        public GridFilterableSettingsBuilder Mode(GridFilterMode value)
        {
            settings.Mode = value;
            return this;
        }

        public GridFilterableSettingsBuilder Messages(Action<FilterableMessagesBuilder> configurator)
        {
            // The messages builder wraps settings.Messages, so text set there lands in these
            // filter settings.
            configurator(new FilterableMessagesBuilder(settings.Messages));
            return this;
        }
    }
}
