namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Web;

    /// <summary>
    /// Defines the fluent interface for configuring the columns.
    /// </summary>
    public class PropertyGridColumnsSettingsBuilder<T> : IHideObjectMembers
        where T : class
    {
        /// <summary>
        /// Points to the grid's own columns settings, so every change made here lands on the grid
        /// directly.
        /// </summary>
        private readonly PropertyGridColumnsSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyGridColumnsSettingsBuilder&lt;T&gt;"/> class.
        /// </summary>
        /// <param name="settings">The columns settings.</param>
        public PropertyGridColumnsSettingsBuilder(PropertyGridColumnsSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// FieldColumn.
        /// </summary>
        public PropertyGridColumnsSettingsBuilder<T> FieldColumn(Action<PropertyGridColumnsFieldColumnSettingsBuilder<T>> configurator)
        {
            // The configurator runs at once on the existing FieldColumn settings, and a null
            // configurator throws.
            configurator(new PropertyGridColumnsFieldColumnSettingsBuilder<T>(container.FieldColumn));
            return this;
        }

        /// <summary>
        /// ValueColumn.
        /// </summary>
        public PropertyGridColumnsSettingsBuilder<T> ValueColumn(Action<PropertyGridColumnsValueColumnSettingsBuilder<T>> configurator)
        {
            // The same pattern as FieldColumn, applied to the ValueColumn settings.
            configurator(new PropertyGridColumnsValueColumnSettingsBuilder<T>(container.ValueColumn));
            return this;
        }
    }
}
