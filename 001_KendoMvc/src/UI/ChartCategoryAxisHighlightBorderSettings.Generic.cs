using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the border settings.
    /// </summary>
    public class ChartCategoryAxisHighlightBorderSettings<T> where T : class
    {
        /// <summary>
        /// Serializes current instance into the specified <see cref="Dictionary"/> instance.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> Serialize()
        {
            // Returns a new map on each call, so changing the result does not change these
            // settings.
            return SerializeSettings();
        }

        /// <summary>
        /// Gets or sets the border color.
        /// </summary>
        public string Color
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the border width in pixels.
        /// </summary>
        /// <value>The width.</value>
        public double? Width
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the border opacity.
        /// </summary>
        /// <value>The opacity.</value>
        public double? Opacity
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the border dash type.
        /// </summary>
        /// <value>The type of the dash.</value>
        public ChartDashType? DashType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the chart instance so it can be
        /// used further in the fluent calls.
        /// </summary>
        public Chart<T> Chart
        {
            get;
            set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            //serialize color

            var borderColor = Color;

            // HasValue is called through ?. so a null colour is skipped, and the comparison with
            // true turns the null result into false.
            if (borderColor?.HasValue() == true)
            {
                result["color"] = Color;
            }

            //serialize width

            if (Width.HasValue)
            {
                // The boxed nullable is stored, so the map holds the number itself, and a width of
                // 0 is still written because only null is skipped.
                result["width"] = Width;
            }

            //serialize opacity

            if (Opacity.HasValue)
            {
                result["opacity"] = Opacity;
            }

            //serialize dash type

            if (DashType.HasValue)
            {
                // The dash type goes through its own Serialize call instead of being stored as the
                // enum, so the browser-side chart gets that form.
                result["dashType"] = DashType.Serialize();
            }

            // When nothing is set the map is empty, and the highlight settings then leave out the
            // border key.
            return result;
        }
    }
}
