#pragma warning disable 1591

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Provides settings for initial series stacking.
    /// </summary>
    public class ChartWizardStateInitialSerieStackSettings : JsonObject
    {
        public ChartWizardStateInitialSerieStackSettings()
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
        /// Enabled is never written here. Only Type produces output, so a stack with only Enabled
        /// set serializes to an empty dictionary.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Type != null)
            {
                // Inside this branch Type always has a value, so the null branch of the
                // conditional is never taken.
                json["type"] = Type.HasValue ? Type.GetValueOrDefault().Serialize() : null;
            }
        }
    }
}
