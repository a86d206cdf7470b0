/*
 * Writes each chained call onto the grid's GridEditableSettings<T>, which GridBuilder takes from
 * Component.Editable, and returns the same builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the grid's editing.
    /// </summary>
    public class GridEditableSettingsBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly GridEditableSettings<T> settings;

        public GridEditableSettingsBuilder(GridEditableSettings<T> settings)
        {
            this.settings = settings;
        }

        public GridEditableSettingsBuilder<T> Enabled(bool value)
        {
            // Because GridBuilder.Editable(Action) sets Enabled to true before running the lambda,
            // calling Enabled(false) here is how to turn editing off from inside it.
            settings.Enabled = value;
            return this;
        }

        public GridEditableSettingsBuilder<T> Mode(GridEditMode value)
        {
            settings.Mode = value;
            return this;
        }

        public GridEditableSettingsBuilder<T> DisplayDeleteConfirmation(bool value)
        {
            settings.DisplayDeleteConfirmation = value;
            return this;
        }

        public GridEditableSettingsBuilder<T> ConfirmDelete(string text)
        {
            // The confirmation text is kept separately from DisplayDeleteConfirmation; setting it
            // does not switch the prompt on.
            settings.ConfirmDelete = text;
            return this;
        }

        /// <summary>
        /// Where new rows go: "top" or "bottom".
        /// </summary>
        public GridEditableSettingsBuilder<T> CreateAt(string value)
        {
            // Stored as given; values other than "top" or "bottom" are not rejected here.
            settings.CreateAt = value;
            return this;
        }
    }
}
