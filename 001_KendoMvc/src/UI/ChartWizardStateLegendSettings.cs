#pragma warning disable 1591

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Provides settings for the legend.
    /// </summary>
    public class ChartWizardStateLegendSettings : JsonObject
    {
        public ChartWizardStateLegendSettings()
        {
            Labels = new ChartWizardStateLegendLabelsSettings();
        }

        /// <summary>
        /// The legend labels.
        /// </summary>
        public ChartWizardStateLegendLabelsSettings Labels { get; set; }
        /// <summary>
        /// Indicates whether the legend is visible.
        /// </summary>
        public bool? Visible { get; set; }
        /// <summary>
        /// The legend position.
        /// </summary>
        public ChartLegendPosition? Position { get; set; }

        /// <summary>
        /// Labels is written only when it has content. Visible is written when set, so false is
        /// kept. Position is written as its serialized enum text.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // Labels must stay non-null, or ToJson throws here.
            var labels = Labels.ToJson();
            if (labels.Any())
            {
                json["labels"] = labels;
            }

            if (Visible.HasValue)
            {
                json["visible"] = Visible;
            }

            if (Position.HasValue)
            {
                json["position"] = Position.HasValue ? Position.GetValueOrDefault().Serialize() : null;
            }
        }
    }
}
