/*
 * Fluent builder for the labels of a navigator category axis's notes. It writes each option into
 * the wrapped label settings and returns itself, so calls chain. Most methods are plain property
 * setters. Border is the one nested step: it passes the label settings' StockChart to the border
 * settings, then hands the caller a StockChartNavigatorCategoryAxisNotesLabelBorderSettingsBuilder
 * over them.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the label of the navigator category axis notes.
    /// </summary>
    public class StockChartNavigatorCategoryAxisNotesLabelSettingsBuilder<T>
        where T : class
    {
        public StockChartNavigatorCategoryAxisNotesLabelSettingsBuilder(StockChartNavigatorCategoryAxisNotesLabelSettings<T> container)
        {
            Container = container;
        }

        protected StockChartNavigatorCategoryAxisNotesLabelSettings<T> Container
        {
            get;
            private set;
        }

        public StockChartNavigatorCategoryAxisNotesLabelSettingsBuilder<T> Background(string value)
        {
            this.Container.Background = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisNotesLabelSettingsBuilder<T> Border(Action<StockChartNavigatorCategoryAxisNotesLabelBorderSettingsBuilder<T>> configurator)
        {
            // Share the chart reference with the border settings before the caller configures
            // them. The action runs at once, and a null action throws NullReferenceException after
            // this assignment has already been made.
            this.Container.Border.StockChart = this.Container.StockChart;
            configurator(new StockChartNavigatorCategoryAxisNotesLabelBorderSettingsBuilder<T>(this.Container.Border));

            return this;
        }

        public StockChartNavigatorCategoryAxisNotesLabelSettingsBuilder<T> Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisNotesLabelSettingsBuilder<T> Font(string value)
        {
            this.Container.Font = value;

            return this;
        }

        /// <summary>
        /// Template, TemplateId and TemplateHandler fill three separate properties, and setting one
        /// does not clear the others.
        /// </summary>
        public StockChartNavigatorCategoryAxisNotesLabelSettingsBuilder<T> Template(string value)
        {
            this.Container.Template = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisNotesLabelSettingsBuilder<T> TemplateId(string value)
        {
            this.Container.TemplateId = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisNotesLabelSettingsBuilder<T> TemplateHandler(string value)
        {
            this.Container.TemplateHandler = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisNotesLabelSettingsBuilder<T> Visible(bool value)
        {
            this.Container.Visible = value;

            return this;
        }

        /// <summary>
        /// The value is stored as given, with no range or unit check made here.
        /// </summary>
        public StockChartNavigatorCategoryAxisNotesLabelSettingsBuilder<T> Rotation(double value)
        {
            this.Container.Rotation = value;

            return this;
        }

        /// <summary>
        /// The format string is stored unchanged and is neither validated nor applied here.
        /// </summary>
        public StockChartNavigatorCategoryAxisNotesLabelSettingsBuilder<T> Format(string value)
        {
            this.Container.Format = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisNotesLabelSettingsBuilder<T> Position(string value)
        {
            this.Container.Position = value;

            return this;
        }
    }
}
