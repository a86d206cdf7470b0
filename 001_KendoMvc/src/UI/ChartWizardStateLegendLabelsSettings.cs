#pragma warning disable 1591

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Provides settings for the legend labels.
    /// </summary>
    public class ChartWizardStateLegendLabelsSettings : JsonObject
    {
        public ChartWizardStateLegendLabelsSettings()
        {
        }

        /// <summary>
        /// The color of the labels.
        /// </summary>
        public string Color { get; set; }
        /// <summary>
        /// The font of the labels.
        /// </summary>
        public string Font { get; set; }

        /// <summary>
        /// Color and Font are written only when non-empty.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Color.HasValue())
            {
                json["color"] = Color;
            }

            if (Font.HasValue())
            {
                json["font"] = Font;
            }
        }
    }
}
