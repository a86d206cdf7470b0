using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the JSON settings for Markers Border.
    /// </summary>
    public class ChartSeriesMarkersToBorderSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the settings into a Dictionary optimized to be parsed to JSON.
        /// </summary>
        /// <returns>A Dictionary optimized to be parsed to JSON</returns>
        public Dictionary<string, object> Serialize()
        {
            // With no option set, the returned dictionary is empty.
            return SerializeSettings();
        }

        /// <summary>
        /// If set, defines the color of the border.
        /// When set, the opacity option will control the transparency of the border.
        /// Default value is
        /// 
        /// null
        /// 
        /// , meaning that the series color will be
        /// used for the border.
        /// </summary>
        public string Color
        {
            get;
            set;
        }

        /// <summary>
        /// Sets a JavaScript function that will be evaluated when the border color is inherited from the element to which it is connected.
        /// </summary>
        public ClientHandlerDescriptor ColorHandler
        {
            get;
            set;
        }

        /// <summary>
        /// If set, defines the width of the border. Default value is 0.
        /// </summary>
        public double? Width
        {
            get;
            set;
        }

        /// <summary>
        /// Sets a JavaScript function that will be evaluated when the border width is inherited from the element to which it is connected.
        /// </summary>
        public ClientHandlerDescriptor WidthHandler
        {
            get;
            set;
        }

        public Chart<T> Chart
        {
            get;
            set;
        }

        /// <summary>
        /// Unset options are left out rather than sent as null. Keys are the client-side option
        /// names.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
            // A set ColorHandler wins over Color. Both write the same "color" key, so at most one
            // of them reaches the client.
            if (ColorHandler?.HasValue() ?? false)
            {
                result["color"] = ColorHandler;
            }
            else if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }
            // Width follows the same handler-first rule. Only null is skipped, so a Width of 0 is
            // still sent.
            if (WidthHandler?.HasValue() ?? false)
            {
                result["width"] = WidthHandler;
            }
            else if (Width != null)
            {
                result["width"] = Width;
            }
            return result;
        }
    }
}
