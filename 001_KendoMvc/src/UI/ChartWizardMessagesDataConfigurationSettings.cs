#nullable enable
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;

    using Microsoft.Extensions.DependencyInjection;


    /// <summary>
    /// Labels for the data configuration section: plain string labels plus the nested Series table
    /// labels.
    /// </summary>
    public class ChartWizardMessagesDataConfigurationSettings<T> where T : class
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
        /// Gets Labels for Series messages table.
        /// </summary>
        public ChartWizardMessagesDataConfigurationSeriesSettings<T> Series { get; } = new ChartWizardMessagesDataConfigurationSeriesSettings<T>();

        /// <summary>
        /// The title of the categoryAxis column.
        /// </summary>
        public string? CategoryAxis { get; set; }

        /// <summary>
        /// The title of the valueAxis column.
        /// </summary>
        public string? ValueAxis { get; set; }

        /// <summary>
        /// The title of the xAxis column.
        /// </summary>
        public string? XAxis { get; set; }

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

           // Each string label is written only when HasValue() reports true for it.
           if(ExpandText?.HasValue() == true)
            {
                result["expandText"] = ExpandText;
            }
            // Series has no setter and is never null. Its object is nested only when Title or Add
            // produced a key, so an unset Series adds no "series" entry.
            var resultSeries = Series.Serialize();
            if (resultSeries.Any())
            {
                result["series"] = resultSeries;
            }
            if(CategoryAxis?.HasValue() == true)
            {
                result["categoryAxis"] = CategoryAxis;
            }
            if(ValueAxis?.HasValue() == true)
            {
                result["valueAxis"] = ValueAxis;
            }
            if(XAxis?.HasValue() == true)
            {
                result["xAxis"] = XAxis;
            }

            return result;
        }
    }
}
