/*
 * Builds the dictionary of label texts for the value-axis format window. Serialize hands off to
 * SerializeSettings, which adds expandText only when ExpandText has a value. It then nests the
 * Title and Labels sub-dictionaries only when they are non-empty, so sections nobody set are left
 * out instead of being sent as empty objects.
 */
#nullable disable
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    using Kendo.Mvc.Extensions;



    public class ChartWizardMessagesFormatValueAxisSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// The text label value of form section (Expand) of the Value axis (Format value axis window). The default value is Expand.
        /// </summary>
        public string ExpandText { get; set; }

        public ChartWizard<T> ChartWizard { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var obj = new Dictionary<string, object>();

            if(ExpandText.HasValue()) 
            {
                obj["expandText"] = ExpandText;
            }

            // Title and Labels are created along with the instance, so these calls never run on
            // null; an empty result only means none of their texts were set.
            var title = Title.Serialize();

            if (title.Any())
            {
                obj["title"] = title;
            }

            var labels = Labels.Serialize();

            if (labels.Any())
            {
                obj["labels"] = labels;
            }

            return obj;
        }

        public ChartWizardMessagesFormatValueAxisTitleSettings<T> Title { get; } = new ChartWizardMessagesFormatValueAxisTitleSettings<T>();

        public ChartWizardMessagesFormatValueAxisLabelsSettings<T> Labels { get; } = new ChartWizardMessagesFormatValueAxisLabelsSettings<T>();
    }
}
