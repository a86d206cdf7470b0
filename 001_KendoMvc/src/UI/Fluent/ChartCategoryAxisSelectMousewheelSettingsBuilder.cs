/*
 * Writes the Enabled, Reverse and Zoom values for mouse wheel input on a category axis selection
 * into the settings object it wraps, and returns itself from each setter for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the mouse wheel of a category axis selection.
    /// </summary>
    public class ChartCategoryAxisSelectMousewheelSettingsBuilder<T>
        where T : class
    {
        public ChartCategoryAxisSelectMousewheelSettingsBuilder(ChartCategoryAxisSelectMousewheelSettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// Set once in the constructor; the selection builder copies its Chart reference onto it
        /// first.
        /// </summary>
        protected ChartCategoryAxisSelectMousewheelSettings<T> Container
        {
            get;
            private set;
        }

        public ChartCategoryAxisSelectMousewheelSettingsBuilder<T> Enabled(bool value)
        {
            this.Container.Enabled = value;

            return this;
        }

        public ChartCategoryAxisSelectMousewheelSettingsBuilder<T> Reverse(bool value)
        {
            this.Container.Reverse = value;

            return this;
        }

        public ChartCategoryAxisSelectMousewheelSettingsBuilder<T> Zoom(ChartZoomDirection value)
        {
            this.Container.Zoom = value;

            return this;
        }
    }
}
