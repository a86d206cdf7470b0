#nullable enable
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;

    using Microsoft.Extensions.DependencyInjection;


    /// <summary>
    /// Settings for one data column of a ChartWizard&lt;T&gt;. The T constraint only ties the
    /// column to the type of its parent.
    /// </summary>
    public class ChartWizardDataColumn<T> where T : class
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
        /// The field from which to retrieve the column values.
        /// </summary>
        public string Field { get; set; }

        /// <summary>
        /// The title of the column. Used in the Configuration section.
        /// </summary>
        public string Title { get; set; }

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

            // Field and Title are written independently. For example, Field = "Price" with a null
            // Title gives {"field": "Price"}.
            if(Field?.HasValue() == true)
            {
                result["field"] = Field;
            }
            if(Title?.HasValue() == true)
            {
                result["title"] = Title;
            }

            return result;
        }
    }
}
