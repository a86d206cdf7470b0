/*
 * Sets the major ticks of the navigator category axis: color, size, visibility, width, and the
 * spacing values Step and Skip. Every setter writes one field onto the shared settings object and
 * returns the builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the major ticks of the navigator category axis.
    /// </summary>
    public class StockChartNavigatorCategoryAxisMajorTicksSettingsBuilder<T>
        where T : class
    {
        public StockChartNavigatorCategoryAxisMajorTicksSettingsBuilder(StockChartNavigatorCategoryAxisMajorTicksSettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// The tick settings object, fixed by the constructor and readable from subclasses.
        /// </summary>
        protected StockChartNavigatorCategoryAxisMajorTicksSettings<T> Container
        {
            get;
            private set;
        }

        public StockChartNavigatorCategoryAxisMajorTicksSettingsBuilder<T> Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        /// <summary>
        /// Size is a plain double with no range check, and it is separate from Width.
        /// </summary>
        public StockChartNavigatorCategoryAxisMajorTicksSettingsBuilder<T> Size(double value)
        {
            this.Container.Size = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisMajorTicksSettingsBuilder<T> Visible(bool value)
        {
            this.Container.Visible = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisMajorTicksSettingsBuilder<T> Width(double value)
        {
            this.Container.Width = value;

            return this;
        }

        /// <summary>
        /// Step and Skip are stored unchecked as doubles, and neither setter changes the other.
        /// </summary>
        public StockChartNavigatorCategoryAxisMajorTicksSettingsBuilder<T> Step(double value)
        {
            this.Container.Step = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisMajorTicksSettingsBuilder<T> Skip(double value)
        {
            this.Container.Skip = value;

            return this;
        }
    }
}
