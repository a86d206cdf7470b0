/*
 * Holds the messages for the wizard's value-axis formatting section and writes them to a JSON
 * dictionary, nesting the title and labels message objects under "title" and "labels" only when
 * each yields at least one entry, so unset groups leave no key.
 */
#pragma warning disable 1591

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    public class ChartWizardMessagesFormatValueAxisSettings : JsonObject
    {
        /// <summary>
        /// Both child objects are created here because Serialize calls ToJson on them with no null
        /// check.
        /// </summary>
        public ChartWizardMessagesFormatValueAxisSettings()
        {
            Title = new ChartWizardMessagesFormatValueAxisTitleSettings();
            Labels = new ChartWizardMessagesFormatValueAxisLabelsSettings();
        }

        public string ExpandText { get; set; }

        public ChartWizardMessagesFormatValueAxisTitleSettings Title { get; set; }

        public ChartWizardMessagesFormatValueAxisLabelsSettings Labels { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (ExpandText.HasValue())
            {
                json["expandText"] = ExpandText;
            }

            var jsonTitle = Title.ToJson();
            if (jsonTitle.Any())
            {
                json["title"] = jsonTitle;
            }

            var jsonLabels = Labels.ToJson();
            if (jsonLabels.Any())
            {
                json["labels"] = jsonLabels;
            }
        }
    }
}
