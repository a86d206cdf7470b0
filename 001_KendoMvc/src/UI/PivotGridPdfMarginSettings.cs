using System;
using System.Collections.Generic;
using System.Web;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// PDF margins in centimeters for PivotGrid&lt;T&gt;, using the same keys and rules as
    /// PivotGridV2PdfMarginSettings. When no side is set the map is empty.
    /// </summary>
    public class PivotGridPdfMarginSettings<T> where T : class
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
        /// PivotGrid instance.
        /// </summary>
        public PivotGrid<T> PivotGrid
        {
            get;
            set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // Sides are independent of each other, and a set value of 0 is written. The PivotGrid
            // reference is not read.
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
