/*
 * Fluent setup of a stock chart's navigator: the value methods write straight to the wrapped
 * navigator or to its select and hint parts. Series and CategoryAxis each hand a sub-builder to
 * the caller's delegate and run it at once. Every method returns the same builder, so calls chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the navigator of a stock chart.
    /// </summary>
    public class ChartNavigatorBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly ChartNavigator<T> navigator;

        public ChartNavigatorBuilder(ChartNavigator<T> navigator)
        {
            this.navigator = navigator;
        }

        public ChartNavigatorBuilder<T> Series(Action<ChartSeriesFactory<T>> configurator)
        {
            // The factory appends each series the delegate adds to the navigator's own Series
            // list.
            configurator(new ChartSeriesFactory<T>(navigator.Series));
            return this;
        }

        public ChartNavigatorBuilder<T> Visible(bool value)
        {
            navigator.Visible = value;
            return this;
        }

        public ChartNavigatorBuilder<T> Position(ChartNavigatorPosition value)
        {
            navigator.Position = value;
            return this;
        }

        /// <summary>
        /// The date range that is selected at first.
        /// </summary>
        public ChartNavigatorBuilder<T> Select(DateTime from, DateTime to)
        {
            navigator.Select.From = from;
            navigator.Select.To = to;
            return this;
        }

        /// <summary>
        /// Turns the mouse wheel off for the selection.
        /// </summary>
        public ChartNavigatorBuilder<T> SelectMousewheel(bool enabled)
        {
            // The flag is stored as passed: false turns the mouse wheel off and true turns it on.
            navigator.Select.Mousewheel.Enabled = enabled;
            return this;
        }

        public ChartNavigatorBuilder<T> Hint(bool visible, string format)
        {
            navigator.Hint.Visible = visible;
            navigator.Hint.Format = format;
            return this;
        }

        public ChartNavigatorBuilder<T> CategoryAxis(Action<StockChartNavigatorCategoryAxisSettingsBuilder<T>> configurator)
        {
            // Links the axis to its chart before the delegate runs. If the navigator's chart is
            // not a StockChart<T>, the as cast gives null and that null is stored.
            navigator.CategoryAxis.StockChart = navigator.Chart as StockChart<T>;
            configurator(new StockChartNavigatorCategoryAxisSettingsBuilder<T>(navigator.CategoryAxis));
            return this;
        }
    }
}
