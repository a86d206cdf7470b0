using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the JSON settings for Outliers.
    /// </summary>
    public class ChartSeriesOutliersSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the settings into a Dictionary optimized to be parsed to JSON.
        /// </summary>
        /// <returns>A Dictionary optimized to be parsed to JSON</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// If set, defines the background color of the marker
        /// element. Accepts a valid CSS color string, including hex and rgb.
        /// Default value is
        /// <c>null</c>, which means that the series color
        /// will be used.
        /// </summary>
        public string Background
        {
            get;
            set;
        }

        /// <summary>
        /// Sets a JavaScript function that will be evaluated when the marker color is inherited from the element to which it is connected.
        /// </summary>
        public ClientHandlerDescriptor BackgroundHandler
        {
            get;
            set;
        }

        /// <summary>
        /// If set, defines the border of the marker
        /// element.
        /// </summary>
        public ChartSeriesOutliersBorderSettings<T> Border { get; } = new ChartSeriesOutliersBorderSettings<T>();

        /// <summary>
        /// Sets the size of the marker element. The size is
        /// defined in pixels.
        /// </summary>
        public double? Size
        {
            get;
            set;
        }

        /// <summary>
        /// Sets a JavaScript function that will be evaluated when the marker size is inherited from the element to which it is connected.
        /// </summary>
        public ClientHandlerDescriptor SizeHandler
        {
            get;
            set;
        }

        /// <summary>
        /// Sets shape of the marker element. The possible
        /// values are:
        /// </summary>
        public string Type
        {
            get;
            set;
        }

        /// <summary>
        /// Sets a JavaScript function that will be evaluated when the marker type is inherited from the element to which it is connected.
        /// </summary>
        public ClientHandlerDescriptor TypeHandler
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the rotation angle of the outlier markers in degrees.
        /// </summary>
        public double? Rotation
        {
            get;
            set;
        }

        /// <summary>
        /// Sets a JavaScript function that will be evaluated when the marker rotation is inherited from the element to which it is connected.
        /// </summary>
        public ClientHandlerDescriptor RotationHandler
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
        /// Options with a handler variant follow one rule: a set handler replaces the plain value
        /// under the same key, so the client gets either a function or a value, never both.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
            // Background comes from BackgroundHandler when it has a value, otherwise from
            // Background when HasValue() accepts it.
            if (BackgroundHandler?.HasValue() ?? false)
            {
                result["background"] = BackgroundHandler;
            }
            else if (Background?.HasValue() == true)
            {
                result["background"] = Background;
            }

            // Border is initialized with the object and never null. Its dictionary is nested only
            // when it is not empty, so an untouched border adds nothing.
            var border = Border.Serialize();
            if (border.Any())
            {
                result["border"] = border;
            }
            // Without a SizeHandler, a Size of 0 is still sent, because only null is skipped.
            if (SizeHandler?.HasValue() ?? false)
            {
                result["size"] = SizeHandler;
            }
            else if (Size != null)
            {
                result["size"] = Size;
            }
            if (TypeHandler?.HasValue() ?? false)
            {
                result["type"] = TypeHandler;
            }
            else if (Type?.HasValue() == true)
            {
                result["type"] = Type;
            }
            // Without a RotationHandler, a Rotation of 0 is sent. Only null is skipped.
            if (RotationHandler?.HasValue() ?? false)
            {
                result["rotation"] = RotationHandler;
            }
            else if (Rotation != null)
            {
                result["rotation"] = Rotation;
            }
            return result;
        }
    }
}
