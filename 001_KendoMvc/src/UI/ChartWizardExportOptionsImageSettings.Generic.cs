#nullable enable
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;

    using Microsoft.Extensions.DependencyInjection;


    /// <summary>
    /// Image export options. Each value is sent only when it is set, otherwise the widget uses its
    /// own.
    /// </summary>
    public class ChartWizardExportOptionsImageSettings<T> where T : class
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
        /// The width of the exported image.
        /// </summary>
        public double? Width { get; set; }

        /// <summary>
        /// The height of the exported image.
        /// </summary>
        public double? Height { get; set; }

        /// <summary>
        /// The CORS proxy URL.
        /// </summary>
        public string? Cors { get; set; }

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

           // HasValue only tests for null, so a Width or Height of 0 is still sent.
           if(Width.HasValue)
            {
                result["width"] = Width;
            }
            if(Height.HasValue)
            {
                result["height"] = Height;
            }
            // Cors is written only when HasValue() reports true for it.
            if(Cors?.HasValue() == true)
            {
                result["cors"] = Cors;
            }

            return result;
        }
    }
}
