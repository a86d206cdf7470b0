#pragma warning disable 1591

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Provides settings for series stacking.
    /// </summary>
    public class ChartWizardStateSerieStackSettings : JsonObject
    {
        public ChartWizardStateSerieStackSettings()
        {
            Enabled = false;
        }

        /// <summary>
        /// Indicates whether stacking is enabled.
        /// </summary>
        public bool Enabled { get; set; }
        /// <summary>
        /// The stack type. Supported values are: "100%", "normal".
        /// </summary>
        public ChartStackType? Type { get; set; }

        /// <summary>
        /// Enabled is never written. Only Type produces output, so Enabled alone yields an empty
        /// dictionary.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Type != null)
            {
                json["type"] = Type.HasValue ? Type.GetValueOrDefault().Serialize() : null;
            }
        }
    }
}
