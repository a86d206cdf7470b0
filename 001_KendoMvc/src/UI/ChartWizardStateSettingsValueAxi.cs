using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Value axis settings. Labels and Title are always created, so Serialize can call ToJson on
    /// them directly.
    /// </summary>
    public class ChartWizardStateSettingsValueAxi : JsonObject
    {
        public ChartWizardStateSettingsValueAxi()
        {
            Labels = new ChartWizardStateValueAxiLabelsSettings();

            Title = new ChartWizardStateValueAxiTitleSettings();
        }

        /// <summary>
        /// //// Configures the value axis labels which display axis values.
        /// </summary>
        public ChartWizardStateValueAxiLabelsSettings Labels { get; set; }

        /// <summary>
        /// //// Sets the order of axis items. Reversed axis will render values in descending order.
        /// </summary>
        public bool? Reverse { get; set; }

        /// <summary>
        /// //// Configures the title of the value axis.
        /// </summary>
        public ChartWizardStateValueAxiTitleSettings Title { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Sub-objects are included only when they produce keys, which keeps untouched settings
            // out of the JSON.
            var labelsJson = Labels.ToJson();
            if (labelsJson.Any())
            {
                json["labels"] = labelsJson;
            }

            // A nullable Reverse lets an explicit false be sent, while an unset value omits the
            // key.
            if (this.Reverse.HasValue)
            {
                json["reverse"] = this.Reverse;
            }

            var titleJson = Title.ToJson();
            if (titleJson.Any())
            {
                json["title"] = titleJson;
            }
        }
    }
}
