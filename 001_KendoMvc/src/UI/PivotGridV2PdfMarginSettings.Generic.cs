using System;
using System.Collections.Generic;
using System.Web;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// PDF margins in centimeters for PivotGridV2&lt;T&gt;. When no side is set the map is empty,
    /// and PivotGridV2PdfSettings then omits margin altogether.
    /// </summary>
    public class PivotGridV2PdfMarginSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the current instance including all members.
        /// </summary>
        /// <returns>A <see cref="Dictionary&lt;String, Object&gt;"/> that represents the current instance.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        /// <summary>
        /// The bottom margin in centimeters of the PDF paper size.
        /// </summary>
        public double? Bottom
        {
            get;
            set;
        }

        /// <summary>
        /// The left margin in centimeters of the PDF paper size.
        /// </summary>
        public double? Left
        {
            get;
            set;
        }

        /// <summary>
        /// The right margin in centimeters of the PDF paper size.
        /// </summary>
        public double? Right
        {
            get;
            set;
        }

        /// <summary>
        /// The top margin in centimeters of the PDF paper size.
        /// </summary>
        public double? Top
        {
            get;
            set;
        }

        /// <summary>
        /// PivotGridV2 instance.
        /// </summary>
        public PivotGridV2<T> PivotGridV2
        {
            get;
            set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // Each side is written on its own. A value of 0 counts as set and is written, so one
            // side can be zeroed without touching the others. Values are passed through
            // unconverted.
            if (Bottom.HasValue)
            {
                result["bottom"] = Bottom;
            }

            if (Left.HasValue)
            {
                result["left"] = Left;
            }

            if (Right.HasValue)
            {
                result["right"] = Right;
            }

            if (Top.HasValue)
            {
                result["top"] = Top;
            }

            return result;
        }
    }
}
