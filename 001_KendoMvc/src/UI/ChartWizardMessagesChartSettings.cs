#nullable enable
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;

    using Microsoft.Extensions.DependencyInjection;


    /// <summary>
    /// Labels for every chart type group. Each group has no setter and is created with this object,
    /// so none of them is ever null.
    /// </summary>
    public class ChartWizardMessagesChartSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the settings.
        /// </summary>
        /// <returns>The generated JSON</returns>
        public Dictionary<string, object?> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Bar chart type settings.
        /// </summary>
        public ChartWizardMessagesChartBarSettings<T> Bar { get; } = new ChartWizardMessagesChartBarSettings<T>();

        /// <summary>
        /// Pie chart type settings.
        /// </summary>
        public ChartWizardMessagesChartPieSettings<T> Pie { get; } = new ChartWizardMessagesChartPieSettings<T>();

        /// <summary>
        /// Column chart type settings.
        /// </summary>
        public ChartWizardMessagesChartColumnSettings<T> Column { get; } = new ChartWizardMessagesChartColumnSettings<T>();

        /// <summary>
        /// Line chart type settings.
        /// </summary>
        public ChartWizardMessagesChartLineSettings<T> Line { get; } = new ChartWizardMessagesChartLineSettings<T>();

        /// <summary>
        /// Scatter chart type settings.
        /// </summary>
        public ChartWizardMessagesChartScatterSettings<T> Scatter { get; } = new ChartWizardMessagesChartScatterSettings<T>();

        /// <summary>
        /// Gets the parent ChartWizard instance.
        /// </summary>
        public ChartWizard<T> ChartWizard { get; set; }

        /// <summary>
        /// Serializes the settings.
        /// </summary>
        /// <returns>The generated JSON</returns>
        protected virtual Dictionary<string, object?> SerializeSettings()
        {
            var result = new Dictionary<string, object?>();

            // Each group is nested only if it returned keys. For example, setting just Pie.Pie =
            // "Round" gives {"pie": {"pie": "Round"}} with no empty "bar", "column", "line" or
            // "scatter" objects.
            var resultBar = Bar.Serialize();
            if (resultBar.Any())
            {
                result["bar"] = resultBar;
            }
            var resultPie = Pie.Serialize();
            if (resultPie.Any())
            {
                result["pie"] = resultPie;
            }
            var resultColumn = Column.Serialize();
            if (resultColumn.Any())
            {
                result["column"] = resultColumn;
            }
            var resultLine = Line.Serialize();
            if (resultLine.Any())
            {
                result["line"] = resultLine;
            }
            var resultScatter = Scatter.Serialize();
            if (resultScatter.Any())
            {
                result["scatter"] = resultScatter;
            }

            return result;
        }
    }
}
