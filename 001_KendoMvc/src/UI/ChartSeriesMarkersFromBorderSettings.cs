namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The border of the "from" point markers of a range series.
    /// </summary>
    public class ChartSeriesMarkersFromBorderSettings<T> where T : class
    {
        public string Color { get; set; }

        public ClientHandlerDescriptor ColorHandler { get; set; }

        public double? Width { get; set; }

        public ClientHandlerDescriptor WidthHandler { get; set; }

        /// <summary>
        /// Only the options that are set are written, a handler winning over the plain value.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (ColorHandler?.HasValue() == true)
            {
                result["color"] = ColorHandler;
            }
            else if (Color.HasValue())
            {
                result["color"] = Color;
            }

            if (WidthHandler?.HasValue() == true)
            {
                result["width"] = WidthHandler;
            }
            else if (Width.HasValue)
            {
                result["width"] = Width;
            }

            return result;
        }
    }
}
