using System.Collections.Generic;

using Kendo.Mvc;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Image export options. Every value is optional, and an unset one adds no key, so the browser
    /// script keeps its own default.
    /// </summary>
    public class ChartWizardExportOptionsImageSettings : JsonObject
    {
        public ChartWizardExportOptionsImageSettings()
        {
        }

        /// <summary>
        /// //// The width of the resulting image. Defaults to the chart width option.
        /// </summary>
        public double? Width { get; set; }

        /// <summary>
        /// //// The height of the resulting image. Defaults to auto.
        /// </summary>
        public double? Height { get; set; }

        /// <summary>
        /// //// A value of anonymous or use-credentials will update the crossOrigin attribute accordingly.
        /// </summary>
        public string Cors { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Nullable sizes mean that 0 is still written once set; only null is skipped.
            if (Width.HasValue)
            {
                json["width"] = this.Width;
            }

            if (Height.HasValue)
            {
                json["height"] = this.Height;
            }

            // Cors is written only when it is a non-empty string.
            if (Cors.HasValue())
            {
                json["cors"] = this.Cors;
            }
        }
    }
}
