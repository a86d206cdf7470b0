#nullable enable
namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Stack options of the default state. Only Type is written by this class; the parent reads
    /// Enabled directly.
    /// </summary>
    public class ChartWizardDefaultStateStackSettings<T> where T : class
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
        /// Sets the stack type.
        /// </summary>
        public ChartStackType? Type { get; set; }

        /// <summary>
        /// Controls whether stacking is enabled for all available series.
        /// </summary>
        public bool? Enabled { get; set; }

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

           // An empty result tells the parent to fall back to sending Enabled as a plain boolean.
           if(Type != null)
            {
                result["type"] = Type.Serialize();
            }

            return result;
        }
    }
}
