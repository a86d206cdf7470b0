/*
 * Writes the grid's sorting options onto a GridSortableSettings instance held by reference:
 * whether sorting is on, the sort mode, whether a column may go back to unsorted, and whether sort
 * indexes are shown. Each method sets one property and returns the builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the grid's sorting.
    /// </summary>
    public class GridSortableSettingsBuilder : IHideObjectMembers
    {
        private readonly GridSortableSettings settings;

        public GridSortableSettingsBuilder(GridSortableSettings settings)
        {
            this.settings = settings;
        }

        public GridSortableSettingsBuilder Enabled(bool value)
        {
            settings.Enabled = value;
            return this;
        }

        public GridSortableSettingsBuilder SortMode(GridSortMode value)
        {
            settings.SortMode = value;
            return this;
        }

        public GridSortableSettingsBuilder AllowUnsort(bool value)
        {
            settings.AllowUnsort = value;
            return this;
        }

        public GridSortableSettingsBuilder ShowIndexes(bool value)
        {
            settings.ShowIndexes = value;
            return this;
        }
    }
}
