/*
 * Fluent builder that writes grid column-menu options directly into the one GridColumnMenuSettings
 * passed to its constructor. Each method returns the same builder, so calls can be chained.
 * Sortable, Filterable, Columns(bool) and ComponentType also set Enabled to true, so using any of
 * them switches the menu on. AutoSize, ClearAllFilters, Messages, AdaptiveMode and
 * Columns(configurator) leave Enabled unchanged. Because every call assigns its value at once, the
 * last call to touch a flag wins.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class GridColumnMenuSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The caller shares this object, and the builder keeps no other state, so each change is
        /// visible to the caller immediately.
        /// </summary>
        private readonly GridColumnMenuSettings settings;

        public GridColumnMenuSettingsBuilder(GridColumnMenuSettings settings)
        {
            this.settings = settings;
        }

        public GridColumnMenuSettingsBuilder AutoSize(bool value)
        {
            this.settings.AutoSize = value;
            return this;
        }

        public GridColumnMenuSettingsBuilder AutoSize()
        {
            this.settings.AutoSize = true;
            return this;
        }

        public GridColumnMenuSettingsBuilder Enabled(bool value)
        {
            this.settings.Enabled = value;
            return this;
        }

        /// <summary>
        /// Enabled is forced on even when value is false, so Sortable(false) still turns the menu
        /// on. A later Enabled(false) turns it off again.
        /// </summary>
        public GridColumnMenuSettingsBuilder Sortable(bool value)
        {
            this.settings.Enabled = true;
            this.settings.Sortable = value;
            return this;
        }

        public GridColumnMenuSettingsBuilder Filterable(bool value)
        {
            this.settings.Enabled = true;
            this.settings.Filterable = value;
            return this;
        }

        /// <summary>
        /// The value goes to the columns section's own Enabled flag, while the outer menu is always
        /// turned on.
        /// </summary>
        public GridColumnMenuSettingsBuilder Columns(bool value)
        {
            this.settings.Enabled = true;
            this.settings.Columns.Enabled = value;
            return this;
        }

        /// <summary>
        /// Unlike Columns(bool), this sets only the columns section's flag, not the menu's Enabled.
        /// The nested builder edits settings.Columns in place.
        /// </summary>
        public GridColumnMenuSettingsBuilder Columns(Action<GridColumnMenuColumnsSettingsBuilder> configurator)
        {
            settings.Columns.Enabled = true;
            configurator(new GridColumnMenuColumnsSettingsBuilder(settings.Columns));

            return this;
        }

        public GridColumnMenuSettingsBuilder Messages(Action<ColumnMenuMessagesBuilder> configurator)
        {
            configurator(new ColumnMenuMessagesBuilder(settings.Messages));

            return this;
        }

        public GridColumnMenuSettingsBuilder ComponentType(string value)
        {
            this.settings.Enabled = true;
            this.settings.ComponentType = value;
            return this;
        }

        public GridColumnMenuSettingsBuilder ClearAllFilters(bool value)
        {
            this.settings.ClearAllFilters = value;
            return this;
        }

        public GridColumnMenuSettingsBuilder ClearAllFilters()
        {
            this.settings.ClearAllFilters = true;
            return this;
        }

        public GridColumnMenuSettingsBuilder AdaptiveMode(AdaptiveMode value)
        {
            settings.AdaptiveMode = value;
            return this;
        }
    }
}
