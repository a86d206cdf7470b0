using System.Collections.Generic;

using Kendo.Mvc;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// PDF page margins. Each side is optional and is written only when set, so an explicit 0 is
    /// still sent while null leaves the side to the browser default.
    /// </summary>
    public class ChartWizardExportOptionsPdfMarginSettings : JsonObject
    {
        public ChartWizardExportOptionsPdfMarginSettings()
        {
        }

        /// <summary>
        /// //// Bottom margin of the page. Defaults to 0.
        /// </summary>
        public double? Bottom { get; set; }

        /// <summary>
        /// //// Left margin of the page. Defaults to 0.
        /// </summary>
        public double? Left { get; set; }

        /// <summary>
        /// //// Right margin of the page. Defaults to 0.
        /// </summary>
        public double? Right { get; set; }

        /// <summary>
        /// //// Top margin of the page. Defaults to 0.
        /// </summary>
        public double? Top { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // The keys are emitted independently. Setting only Top, for example, produces {"top":
            // value}.
            if (Bottom.HasValue)
            {
                json["bottom"] = this.Bottom;
            }

            if (Left.HasValue)
            {
                json["left"] = this.Left;
            }

            if (Right.HasValue)
            {
                json["right"] = this.Right;
            }

            if (Top.HasValue)
            {
                json["top"] = this.Top;
            }
        }
    }
}
