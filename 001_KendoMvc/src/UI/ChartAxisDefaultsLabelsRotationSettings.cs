using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Rotation of the axis labels. An untouched instance yields an empty dictionary.
    /// </summary>
    public class ChartAxisDefaultsLabelsRotationSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize() => SerializeSettings();

        /// <summary>
        /// Specifies how much to rotate the axis labels from their original position. If omitted, there is no rotation.
        /// </summary>
        /// <value>
        /// The rotation angle. <see cref="System.Double"/>
        /// </value>
        public double? Angle { get; set; }

        /// <summary>
        /// Specifies how to align the rotated labels. Labels can be aligned to the start (left), center, or end (right).
        /// </summary>
        /// <value>
        /// The rotation alignment of the axis labels. <see cref="Kendo.Mvc.UI.ChartAxisLabelRotationAlignment"/>
        /// </value>
        public ChartAxisLabelRotationAlignment? Align { get; set; }

        /// <value>
        /// The chart instance. <see cref="Kendo.Mvc.UI.Chart"/>
        /// </value>
        public Chart<T> Chart { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // Angle 0 counts as set and is written. The angle is not range-checked, so a value
            // such as 450 goes to the client unchanged.
            if (Angle != null)
            {
                result["angle"] = Angle;
            }

            // Only a chosen alignment is written; its text comes from the Serialize extension for
            // ChartAxisLabelRotationAlignment.
            if (Align != null)
            {
                result["align"] = Align.Serialize();
            }

            return result;
        }
    }
}
