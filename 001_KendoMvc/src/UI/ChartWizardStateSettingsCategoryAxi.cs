using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Category axis settings for the wizard state. Labels and Title start as empty objects, so
    /// Serialize can call ToJson on them without a null check.
    /// </summary>
    public class ChartWizardStateSettingsCategoryAxi : JsonObject
    {
        public ChartWizardStateSettingsCategoryAxi()
        {
            Labels = new ChartWizardStateCategoryAxiLabelsSettings();

            Title = new ChartWizardStateCategoryAxiTitleSettings();
        }

        /// <summary>
        /// //// Configures the category axis labels which display category names.
        /// </summary>
        public ChartWizardStateCategoryAxiLabelsSettings Labels { get; set; }

        /// <summary>
        /// //// Configures the title of the category axis.
        /// </summary>
        public ChartWizardStateCategoryAxiTitleSettings Title { get; set; }

        /// <summary>
        /// //// Sets the order of axis items. Reversed axis will render values in descending order.
        /// </summary>
        public bool? Reverse { get; set; }

        /// <summary>
        /// //// Specifies the axis categories.
        /// </summary>
        public string[] Categories { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Nested settings are added only when they produce at least one key, so an untouched
            // Labels or Title adds no empty "labels" or "title" object.
            var labelsJson = Labels.ToJson();
            if (labelsJson.Any())
            {
                json["labels"] = labelsJson;
            }

            var titleJson = Title.ToJson();
            if (titleJson.Any())
            {
                json["title"] = titleJson;
            }

            // Reverse is nullable so that "not set" differs from false; false is still written
            // when set explicitly.
            if (this.Reverse.HasValue)
            {
                json["reverse"] = this.Reverse;
            }

            // An empty but non-null array is still written, unlike Data in the series settings.
            if (this.Categories != null)
            {
                json["categories"] = this.Categories;
            }
        }
    }
}
