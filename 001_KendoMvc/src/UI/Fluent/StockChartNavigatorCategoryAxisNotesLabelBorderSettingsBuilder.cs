/*
 * Fluent builder that sets the color, dash type and width of the border around a navigator
 * category-axis note label. It writes each value straight into the wrapped border settings and
 * returns the same builder, so calls chain and a later call overwrites an earlier one.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the border of the navigator category axis note label.
    /// </summary>
    public class StockChartNavigatorCategoryAxisNotesLabelBorderSettingsBuilder<T>
        where T : class
    {
        public StockChartNavigatorCategoryAxisNotesLabelBorderSettingsBuilder(StockChartNavigatorCategoryAxisNotesLabelBorderSettings<T> container)
        {
            Container = container;
        }

        protected StockChartNavigatorCategoryAxisNotesLabelBorderSettings<T> Container
        {
            get;
            private set;
        }

        public StockChartNavigatorCategoryAxisNotesLabelBorderSettingsBuilder<T> Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        /// <summary>
        /// The ChartDashType value is stored as given, with no check made here.
        /// </summary>
        public StockChartNavigatorCategoryAxisNotesLabelBorderSettingsBuilder<T> DashType(ChartDashType value)
        {
            this.Container.DashType = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisNotesLabelBorderSettingsBuilder<T> Width(double value)
        {
            this.Container.Width = value;

            return this;
        }
    }
}
