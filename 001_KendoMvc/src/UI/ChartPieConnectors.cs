namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The lines that join the slices of a pie or donut series to their labels.
    /// </summary>
    public class ChartPieConnectors
    {
        public int? Width { get; set; }

        public string Color { get; set; }

        /// <summary>
        /// A client function that gives the color; it wins over Color.
        /// </summary>
        public ClientHandlerDescriptor ColorHandler { get; set; }

        public int? Padding { get; set; }

        public IDictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Width.HasValue)
            {
                result["width"] = Width;
            }

            if (ColorHandler != null && ColorHandler.HasValue())
            {
                result["color"] = ColorHandler;
            }
            else if (Color.HasValue())
            {
                result["color"] = Color;
            }

            if (Padding.HasValue)
            {
                result["padding"] = Padding;
            }

            return result;
        }
    }
}
