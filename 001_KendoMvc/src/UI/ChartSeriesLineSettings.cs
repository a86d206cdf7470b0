namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The line of a series (line, area, radar and polar series).
    /// </summary>
    public class ChartSeriesLineSettings<T> where T : class
    {
        public string Color { get; set; }

        public double? Opacity { get; set; }

        public double? Width { get; set; }

        public ChartSeriesLineStyle? Style { get; set; }

        /// <summary>
        /// Only the options that are set are written.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                result["color"] = Color;
            }

            if (Opacity.HasValue)
            {
                result["opacity"] = Opacity;
            }

            if (Width.HasValue)
            {
                result["width"] = Width;
            }

            if (Style.HasValue)
            {
                result["style"] = Style.Serialize();
            }

            return result;
        }
    }
}
