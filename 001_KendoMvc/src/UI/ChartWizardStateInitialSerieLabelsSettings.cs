#pragma warning disable 1591

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Provides settings for the InitialSerie labels.
    /// </summary>
    public class ChartWizardStateInitialSerieLabelsSettings : JsonObject
    {
        public ChartWizardStateInitialSerieLabelsSettings()
        {
        }

        /// <summary>
        /// Indicates whether the labels are visible.
        /// </summary>
        public bool? Visible { get; set; }

        /// <summary>
        /// Visible is written when it is set, so an explicit false is sent and can hide the labels.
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
