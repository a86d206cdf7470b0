#pragma warning disable 1591

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Provides settings for the serie labels.
    /// </summary>
    public class ChartWizardStateSerieLabelsSettings : JsonObject
    {
        public ChartWizardStateSerieLabelsSettings()
        {
        }

        /// <summary>
        /// Indicates whether the labels are visible.
        /// </summary>
        public bool? Visible { get; set; }

        /// <summary>
        /// Visible is written when it is set, so an explicit false is sent.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Visible.HasValue)
            {
                json["visible"] = Visible;
            }
        }
    }
}
