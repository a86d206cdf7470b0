/*
 * Sets the border of the note icon on the navigator category axis. It has only a color and a
 * width, each written onto the shared settings object before the builder is returned.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the border of the navigator category axis note icon.
    /// </summary>
    public class StockChartNavigatorCategoryAxisNotesIconBorderSettingsBuilder<T>
        where T : class
    {
        public StockChartNavigatorCategoryAxisNotesIconBorderSettingsBuilder(StockChartNavigatorCategoryAxisNotesIconBorderSettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// The border settings object, fixed by the constructor and readable from subclasses.
        /// </summary>
        protected StockChartNavigatorCategoryAxisNotesIconBorderSettings<T> Container
        {
            get;
            private set;
        }

        public StockChartNavigatorCategoryAxisNotesIconBorderSettingsBuilder<T> Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        /// <summary>
        /// The width is stored unchecked, so zero or negative values pass through.
        /// </summary>
        public StockChartNavigatorCategoryAxisNotesIconBorderSettingsBuilder<T> Width(double value)
        {
            this.Container.Width = value;

            return this;
        }
    }
}
