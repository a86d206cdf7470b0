#nullable enable
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;

    using Microsoft.Extensions.DependencyInjection;


    /// <summary>
    /// Labels for the column chart type group. Only labels that are set are written, so the widget
    /// keeps its own text for the rest.
    /// </summary>
    public class ChartWizardMessagesChartColumnSettings<T> where T : class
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
        /// The label of the expand checkbox.
        /// </summary>
        public string? ExpandText { get; set; }

        /// <summary>
        /// The label of the Column chart type.
        /// </summary>
        public string? Column { get; set; }

        /// <summary>
        /// The label of the Stacked bar chart type.
        /// </summary>
        public string? StackedBar { get; set; }

        /// <summary>
        /// The label of the 100% Stacked bar chart type.
        /// </summary>
        public string? HundredStackedBar { get; set; }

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

           // Key names go to the browser widget unchanged. "stackedBar" and "hundredStackedBar"
           // must keep the spelling the widget reads.
           if(ExpandText?.HasValue() == true)
            {
                result["expandText"] = ExpandText;
            }
            if(Column?.HasValue() == true)
            {
                result["column"] = Column;
            }
            if(StackedBar?.HasValue() == true)
            {
                result["stackedBar"] = StackedBar;
            }
            if(HundredStackedBar?.HasValue() == true)
            {
                result["hundredStackedBar"] = HundredStackedBar;
            }

            return result;
        }
    }
}
