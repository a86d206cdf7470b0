/*
 * Top of the format-panel message tree, with eight getter-only child objects: chart area, title,
 * series, legend and the four axis kinds. SerializeSettings asks each child for its dictionary in
 * turn and stores it under the matching camel-case key only when it holds at least one entry. The
 * output therefore contains just the sections whose texts, at any depth, were set. Each child
 * prunes its own empty nested objects the same way, so a tree with no texts set serializes to an
 * empty dictionary.
 */
using System.Collections.Generic;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure.Implementation;
    using System.Linq;

    public class ChartWizardMessagesFormatSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Children are created here and have no setters, so callers configure them in place and
        /// SerializeSettings can call them without null checks.
        /// </summary>
        public ChartWizardMessagesFormatChartAreaSettings<T> ChartArea { get; } = new ChartWizardMessagesFormatChartAreaSettings<T>();

        public ChartWizardMessagesFormatTitleSettings<T> Title { get; } = new ChartWizardMessagesFormatTitleSettings<T>();

        public ChartWizardMessagesFormatSeriesSettings<T> Series { get; } = new ChartWizardMessagesFormatSeriesSettings<T>();

        public ChartWizardMessagesFormatLegendSettings<T> Legend { get; } = new ChartWizardMessagesFormatLegendSettings<T>();

        public ChartWizardMessagesFormatCategoryAxisSettings<T> CategoryAxis { get; } = new ChartWizardMessagesFormatCategoryAxisSettings<T>();

        public ChartWizardMessagesFormatValueAxisSettings<T> ValueAxis { get; } = new ChartWizardMessagesFormatValueAxisSettings<T>();

        public ChartWizardMessagesFormatXAxisSettings<T> XAxis { get; } = new ChartWizardMessagesFormatXAxisSettings<T>();

        public ChartWizardMessagesFormatYAxisSettings<T> YAxis { get; } = new ChartWizardMessagesFormatYAxisSettings<T>();

        public ChartWizard<T> ChartWizard { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // If only ChartArea.Margins.Left is set, ChartArea returns a dictionary holding
            // "margins" with a single "left" entry, which lands under "chartArea" while every
            // other section is skipped.
            var chartAreaSettings = ChartArea.Serialize();
            if (chartAreaSettings.Any())
            {
                settings["chartArea"] = chartAreaSettings;
            }

            var titleSettings = Title.Serialize();
            if (titleSettings.Any())
            {
                settings["title"] = titleSettings;
            }

            var seriesSettings = Series.Serialize();
            if (seriesSettings.Any())
            {
                settings["series"] = seriesSettings;
            }

            var legendSettings = Legend.Serialize();
            if (legendSettings.Any())
            {
                settings["legend"] = legendSettings;
            }

            var categoryAxisSettings = CategoryAxis.Serialize();
            if (categoryAxisSettings.Any())
            {
                settings["categoryAxis"] = categoryAxisSettings;
            }

            var valueAxisSettings = ValueAxis.Serialize();
            if (valueAxisSettings.Any())
            {
                settings["valueAxis"] = valueAxisSettings;
            }

            var xAxisSettings = XAxis.Serialize();
            if (xAxisSettings.Any())
            {
                settings["xAxis"] = xAxisSettings;
            }

            var yAxisSettings = YAxis.Serialize();
            if (yAxisSettings.Any())
            {
                settings["yAxis"] = yAxisSettings;
            }

            return settings;
        }
    }
}
