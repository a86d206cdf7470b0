/*
 * Sets the minor ticks of the navigator category axis: color, size, visibility, width, Step and
 * Skip. Every setter writes one field onto the shared settings object and returns the builder for
 * chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the minor ticks of the navigator category axis.
    /// </summary>
    public class StockChartNavigatorCategoryAxisMinorTicksSettingsBuilder<T>
        where T : class
    {
        public StockChartNavigatorCategoryAxisMinorTicksSettingsBuilder(StockChartNavigatorCategoryAxisMinorTicksSettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// The minor tick settings object. The constructor fixes it, and subclasses can read it.
        /// </summary>
        protected StockChartNavigatorCategoryAxisMinorTicksSettings<T> Container
        {
            get;
            private set;
        }

        public StockChartNavigatorCategoryAxisMinorTicksSettingsBuilder<T> Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        /// <summary>
        /// Size is stored as a double without a range check, separately from Width.
        /// </summary>
        public StockChartNavigatorCategoryAxisMinorTicksSettingsBuilder<T> Size(double value)
        {
            this.Container.Size = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisMinorTicksSettingsBuilder<T> Visible(bool value)
        {
            this.Container.Visible = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisMinorTicksSettingsBuilder<T> Width(double value)
        {
            this.Container.Width = value;

            return this;
        }

        /// <summary>
        /// Step and Skip are unchecked doubles, and setting one leaves the other unchanged.
        /// </summary>
        public StockChartNavigatorCategoryAxisMinorTicksSettingsBuilder<T> Step(double value)
        {
            this.Container.Step = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisMinorTicksSettingsBuilder<T> Skip(double value)
        {
            this.Container.Skip = value;

            return this;
        }
    }
}
