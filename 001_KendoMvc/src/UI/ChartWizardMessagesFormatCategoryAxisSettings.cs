/*
 * Groups the category-axis texts of the format panel: its own ExpandText plus nested title and
 * labels objects. SerializeSettings writes ExpandText only when it is set. It then serializes each
 * child and attaches the result under "title" or "labels" only when the child returned entries, so
 * an untouched section leaves no key behind.
 */
using System.Collections.Generic;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure.Implementation;
    using System.Linq;

    public class ChartWizardMessagesFormatCategoryAxisSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string ExpandText { get; set; }

        public ChartWizardMessagesFormatCategoryAxisTitleSettings<T> Title { get; } = new ChartWizardMessagesFormatCategoryAxisTitleSettings<T>();

        public ChartWizardMessagesFormatCategoryAxisLabelsSettings<T> Labels { get; } = new ChartWizardMessagesFormatCategoryAxisLabelsSettings<T>();

        public ChartWizard<T> ChartWizard { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (ExpandText?.HasValue() == true)
            {
                settings["expandText"] = ExpandText;
            }

            // Title and Labels are getter-only and built with this object, so these calls never
            // dereference null.
            var titleSettings = Title.Serialize();
            if (titleSettings.Any())
            {
                settings["title"] = titleSettings;
            }

            var labelsSettings = Labels.Serialize();
            if (labelsSettings.Any())
            {
                settings["labels"] = labelsSettings;
            }

            return settings;
        }
    }
}
