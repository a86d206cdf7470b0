#nullable enable
namespace Kendo.Mvc.UI
{
    using Microsoft.Extensions.DependencyInjection;


    /// <summary>
    /// Wrapper that holds only Configuration. When nothing in Configuration is set, this returns an
    /// empty dictionary.
    /// </summary>
    public class ChartWizardMessagesDataSettings<T> where T : class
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
        /// Labels for Configuration settings pertaining to the data series.
        /// </summary>
        public ChartWizardMessagesDataConfigurationSettings<T> Configuration { get; } = new ChartWizardMessagesDataConfigurationSettings<T>();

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

            // Configuration always exists, so it is serialized on every call. It is nested only
            // when it produced at least one key.
            var resultConfiguration = Configuration.Serialize();
            if (resultConfiguration.Any())
            {
                result["configuration"] = resultConfiguration;
            }

            return result;
        }
    }
}
