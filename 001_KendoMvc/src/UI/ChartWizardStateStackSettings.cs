#pragma warning disable 1591

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Provides settings for stacking.
    /// </summary>
    public class ChartWizardStateStackSettings : JsonObject
    {
        public ChartWizardStateStackSettings()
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
        /// Enabled does not produce output here; ChartWizardStateSettings writes it as a bare
        /// boolean when there is no Type.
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
