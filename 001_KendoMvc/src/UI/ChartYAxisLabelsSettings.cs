/*
 * Serializes label options into a dictionary: Format when HasValue() holds, plus border and
 * date-format groups, each nested only when its own Serialize returns entries. The groups are
 * created with the object and cannot be replaced, so Serialize never meets them as null.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The labels of a chart y axis.
    /// </summary>
    public class ChartYAxisLabelsSettings<T> where T : class
    {
        public string Format { get; set; }

        public ChartYAxisLabelsBorderSettings<T> Border { get; } = new ChartYAxisLabelsBorderSettings<T>();

        public ChartYAxisLabelsDateFormatsSettings<T> DateFormats { get; } = new ChartYAxisLabelsDateFormatsSettings<T>();

        /// <summary>
        /// Serialize does not read Chart.
        /// </summary>
        public Chart<T> Chart { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Format.HasValue())
            {
                result["format"] = Format;
            }

            var border = Border.Serialize();
            if (border.Any())
            {
                result["border"] = border;
            }

            var dateFormats = DateFormats.Serialize();
            if (dateFormats.Any())
            {
                result["dateFormats"] = dateFormats;
            }

            return result;
        }
    }
}
