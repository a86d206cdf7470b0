/*
 * Builds the labels part of a stock chart navigator's category axis. It serializes the
 * date-formats, margin and padding children in turn and nests each non-empty result under its
 * camel-case key. The public Serialize only delegates to the virtual SerializeSettings, so a
 * subclass can change the output.
 */
using System.Collections.Generic;
using System.Linq;


namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Label options of the navigator category axis; each child is written only when set.
    /// </summary>
    public class StockChartNavigatorCategoryAxisLabelsSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        /// <summary>
        /// The children are created with the instance and have no setter, so callers configure them
        /// in place rather than replacing them.
        /// </summary>
        public StockChartNavigatorCategoryAxisLabelsDateFormatsSettings<T> DateFormats { get; } = new StockChartNavigatorCategoryAxisLabelsDateFormatsSettings<T>();
        public StockChartNavigatorCategoryAxisLabelsMarginSettings<T> Margin { get; } = new StockChartNavigatorCategoryAxisLabelsMarginSettings<T>();
        public StockChartNavigatorCategoryAxisLabelsPaddingSettings<T> Padding { get; } = new StockChartNavigatorCategoryAxisLabelsPaddingSettings<T>();

        public StockChart<T> StockChart { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            var dateFormatsSettings = DateFormats.Serialize();
            // An empty child result is dropped. If no label option is set, the method returns an
            // empty dictionary, which the axis settings in turn leave out.
            if (dateFormatsSettings.Any())
            {
                result["dateFormats"] = dateFormatsSettings;
            }
            var marginSettings = Margin.Serialize();
            if (marginSettings.Any())
            {
                result["margin"] = marginSettings;
            }
            var paddingSettings = Padding.Serialize();
            if (paddingSettings.Any())
            {
                result["padding"] = paddingSettings;
            }

            return result;
        }
    }
}
