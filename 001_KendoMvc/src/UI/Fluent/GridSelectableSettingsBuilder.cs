/*
 * Writes the grid's selection options onto a GridSelectableSettings instance held by reference,
 * and each call returns the builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the grid's selection.
    /// </summary>
    public class GridSelectableSettingsBuilder : IHideObjectMembers
    {
        private readonly GridSelectableSettings settings;

        public GridSelectableSettingsBuilder(GridSelectableSettings settings)
        {
            this.settings = settings;
        }

        /// <summary>
        /// Only sets the flag; Mode and Type keep whatever values they already had.
        /// </summary>
        public GridSelectableSettingsBuilder Enabled(bool value)
        {
            settings.Enabled = value;
            return this;
        }

        public GridSelectableSettingsBuilder Mode(GridSelectionMode value)
        {
            settings.Mode = value;
            return this;
        }

        public GridSelectableSettingsBuilder Type(GridSelectionType value)
        {
            settings.Type = value;
            return this;
        }
    }
}
