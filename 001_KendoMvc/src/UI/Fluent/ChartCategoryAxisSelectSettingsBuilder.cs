/*
 * Configures the selection of a category axis. From, To, Min and Max are stored as plain objects,
 * and mouse wheel options go through a callback on a child builder over the selection's own
 * Mousewheel object.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the selection of a chart category axis.
    /// </summary>
    public class ChartCategoryAxisSelectSettingsBuilder<T>
        where T : class
    {
        public ChartCategoryAxisSelectSettingsBuilder(ChartCategoryAxisSelectSettings<T> container)
        {
            Container = container;
        }

        protected ChartCategoryAxisSelectSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Values are typed object and stored as given, so nothing here checks that From and To
        /// fall between Min and Max.
        /// </summary>
        public ChartCategoryAxisSelectSettingsBuilder<T> From(object value)
        {
            this.Container.From = value;

            return this;
        }

        public ChartCategoryAxisSelectSettingsBuilder<T> Max(object value)
        {
            this.Container.Max = value;

            return this;
        }

        public ChartCategoryAxisSelectSettingsBuilder<T> Min(object value)
        {
            this.Container.Min = value;

            return this;
        }

        public ChartCategoryAxisSelectSettingsBuilder<T> Mousewheel(Action<ChartCategoryAxisSelectMousewheelSettingsBuilder<T>> configurator)
        {
            // Chart is copied onto the mouse wheel settings before the callback runs.
            this.Container.Mousewheel.Chart = this.Container.Chart;
            configurator(new ChartCategoryAxisSelectMousewheelSettingsBuilder<T>(this.Container.Mousewheel));

            return this;
        }

        public ChartCategoryAxisSelectSettingsBuilder<T> To(object value)
        {
            this.Container.To = value;

            return this;
        }
    }
}
