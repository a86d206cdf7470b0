#nullable enable
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;

    using Microsoft.Extensions.DependencyInjection;


    /// <summary>
    /// Labels for the bar chart type group. Each label is sent only when set, and unset ones keep
    /// the widget's own text.
    /// </summary>
    public class ChartWizardMessagesChartBarSettings<T> where T : class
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
        /// The label of the Bar chart type.
        /// </summary>
        public string? Bar { get; set; }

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

           // Key names are sent unchanged to the browser widget. Renaming one changes which option
           // the widget receives.
           if(ExpandText?.HasValue() == true)
            {
                result["expandText"] = ExpandText;
            }
            if(Bar?.HasValue() == true)
            {
                result["bar"] = Bar;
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
