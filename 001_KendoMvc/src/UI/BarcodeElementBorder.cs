/*
 * Holds the barcode border options and turns the ones that are set into a dictionary that Barcode
 * nests under "border".
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The border of the barcode; only the parts that are set are written.
    /// </summary>
    public class BarcodeElementBorder
    {
        public string Color { get; set; }

        public int? Width { get; set; }

        public ChartDashType? DashType { get; set; }

        public IDictionary<string, object> Serialize()
        {
            // The dictionary starts empty on each call, so a border with nothing set returns no
            // keys and Barcode omits it.
            var result = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                result["color"] = Color;
            }

            if (Width.HasValue)
            {
                result["width"] = Width;
            }

            if (DashType.HasValue)
            {
                result["dashType"] = DashType.Serialize();
            }

            return result;
        }
    }
}
