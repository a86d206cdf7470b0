/*
 * Fluent builder that sets the width, color and length of the line of navigator category-axis
 * notes. Each setter writes one property of the wrapped line settings and returns the same
 * builder, so calls chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the line of the navigator category axis notes.
    /// </summary>
    public class StockChartNavigatorCategoryAxisNotesLineSettingsBuilder<T>
        where T : class
    {
        public StockChartNavigatorCategoryAxisNotesLineSettingsBuilder(StockChartNavigatorCategoryAxisNotesLineSettings<T> container)
        {
            Container = container;
        }

        protected StockChartNavigatorCategoryAxisNotesLineSettings<T> Container
        {
            get;
            private set;
        }

        public StockChartNavigatorCategoryAxisNotesLineSettingsBuilder<T> Width(double value)
        {
            this.Container.Width = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisNotesLineSettingsBuilder<T> Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        /// <summary>
        /// Length is stored as given, and zero or negative values are not rejected here.
        /// </summary>
        public StockChartNavigatorCategoryAxisNotesLineSettingsBuilder<T> Length(double value)
        {
            this.Container.Length = value;

            return this;
        }
    }
}
