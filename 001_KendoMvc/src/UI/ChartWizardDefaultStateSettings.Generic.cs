#nullable enable
namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Default state of a ChartWizard&lt;T&gt;: the stack settings and the series type that new
    /// series start with.
    /// </summary>
    public class ChartWizardDefaultStateSettings<T> where T : class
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
        /// Gets Settings for the default chart stack.
        /// </summary>
        public ChartWizardDefaultStateStackSettings<T> Stack { get; } = new ChartWizardDefaultStateStackSettings<T>();

        /// <summary>
        /// Sets the default series type that should be used when new series are added.
        /// </summary>
        public ChartWizardSeriesType? SeriesType { get; set; }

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

            // Stack is created with this object and has no setter, so it is never null here.
            var resultStack = Stack.Serialize();
            // These branches exclude each other. With Type set, the output is "stack": {"type":
            // ...} and Enabled is not sent. With only Enabled = true, it is "stack": true. With
            // neither, there is no "stack" key.
            if (resultStack.Any())
            {
                result["stack"] = resultStack;
            }
            else if (Stack.Enabled != null)
            {
                result["stack"] = Stack.Enabled;
            }
            if (SeriesType != null)
            {
                result["seriesType"] = SeriesType.Serialize();
            }

            return result;
        }
    }
}
