namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the grid's grouping.
    /// </summary>
    public class GridGroupableSettingsBuilder : IHideObjectMembers
    {
        private readonly GridGroupableSettings settings;

        public GridGroupableSettingsBuilder(GridGroupableSettings settings)
        {
            this.settings = settings;
        }

        /// <summary>
        /// How the groups are sorted.
        /// </summary>
        public GridGroupableSettingsBuilder Sort(Action<GridGroupableSortSettingsBuilder> configurator)
        {
            configurator(new GridGroupableSortSettingsBuilder(settings.Sort));
            return this;
        }
    }
}
