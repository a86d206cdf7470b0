#nullable enable
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;

    using Microsoft.Extensions.DependencyInjection;


    /// <summary>
    /// Labels for the Series table of the data configuration.
    /// </summary>
    public class ChartWizardMessagesDataConfigurationSeriesSettings<T> where T : class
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
        /// The title of the Series column.
        /// </summary>
        public string? Title { get; set; }

        /// <summary>
        /// The title of the button which adds a new series.
        /// </summary>
        public string? Add { get; set; }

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

           // Title and Add are written independently. Setting only Add gives {"add": ...}.
           if(Title?.HasValue() == true)
            {
                result["title"] = Title;
            }
            if(Add?.HasValue() == true)
            {
                result["add"] = Add;
            }

            return result;
        }
    }
}
