#nullable enable
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;

    using Microsoft.Extensions.DependencyInjection;


    /// <summary>
    /// Labels for the rotation input of the category axis labels.
    /// </summary>
    public class ChartWizardMessagesFormatCategoryAxisLabelsRotationSettings<T> where T : class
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
        /// The text of the rotation input.
        /// </summary>
        public string? Text { get; set; }

        /// <summary>
        /// The label of the autorotation option.
        /// </summary>
        public string? Auto { get; set; }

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

           // Text and Auto are written independently, so either may appear alone.
           if(Text?.HasValue() == true)
            {
                result["text"] = Text;
            }
            if(Auto?.HasValue() == true)
            {
                result["auto"] = Auto;
            }

            return result;
        }
    }
}
