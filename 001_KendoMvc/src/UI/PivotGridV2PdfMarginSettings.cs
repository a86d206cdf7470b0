/*
 * Holds the four optional page margins of the PivotGridV2 PDF export and writes them into a JSON
 * dictionary through the JsonObject Serialize override.
 */
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System.Collections.Generic;

    public class PivotGridV2PdfMarginSettings : JsonObject
    {
        public PivotGridV2PdfMarginSettings()
        {
        }

        public double? Bottom { get; set; }
        public double? Left { get; set; }
        public double? Right { get; set; }
        public double? Top { get; set; }

        /// <summary>
        /// Only margins that were set are written, under lowercase keys; with just Top = 10 the
        /// dictionary gets one entry, top: 10.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Bottom != null)
            {
                json["bottom"] = Bottom;
            }
            if (Left != null)
            {
                json["left"] = Left;
            }
            if (Right != null)
            {
                json["right"] = Right;
            }
            if (Top != null)
            {
                json["top"] = Top;
            }            
        }
    }
}
