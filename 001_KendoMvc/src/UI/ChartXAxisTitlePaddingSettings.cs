using Kendo.Mvc;
using Kendo.Mvc.Extensions;
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents configurable options for the padding.
    /// </summary>
    public class ChartXAxisTitlePaddingSettings<T>
         where T : class
    {
        /// <summary>
        /// Specifies the bottom padding.
        /// </summary>
        public double? Bottom { get; set; }

        /// <summary>
        /// Specifies the left padding.
        /// </summary>
        public double? Left { get; set; }

        /// <summary>
        /// Specifies the right padding.
        /// </summary>
        public double? Right { get; set; }

        /// <summary>
        /// Specifies the top padding.
        /// </summary>
        public double? Top { get; set; }

        /// <summary>
        /// This class's serialization never reads Chart.
        /// </summary>
        public Chart<T> Chart { get; set; }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// A side becomes a key only when it is non-null, so Top = 0 still gives {"top": 0}. With
        /// no side set the map is empty and the title leaves out "padding".
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (this.Bottom.HasValue)
            {
                result["bottom"] = this.Bottom;
            }

            if (this.Left.HasValue)
            {
                result["left"] = this.Left;
            }

            if (this.Right.HasValue)
            {
                result["right"] = this.Right;
            }

            if (this.Top.HasValue)
            {
                result["top"] = this.Top;
            }

            return result;
        }
    }
}
