#nullable enable
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;

    using Microsoft.Extensions.DependencyInjection;


    /// <summary>
    /// Labels for the pie chart type group. A label left null is omitted and the widget keeps its
    /// own text.
    /// </summary>
    public class ChartWizardMessagesChartPieSettings<T> where T : class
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
        /// The label of the Pie chart type.
        /// </summary>
        public string? Pie { get; set; }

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

           // ExpandText and Pie are written independently, so either may appear alone.
           if(ExpandText?.HasValue() == true)
            {
                result["expandText"] = ExpandText;
            }
            if(Pie?.HasValue() == true)
            {
                result["pie"] = Pie;
            }

            return result;
        }
    }
}
