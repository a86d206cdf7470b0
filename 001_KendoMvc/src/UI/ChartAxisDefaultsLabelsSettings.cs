/*
 * Serialize forwards to the virtual SerializeSettings, so a subclass can change the output while
 * callers keep the same entry point. ChartAxisDefaultsSettings places a non-empty result under
 * labels.
 */
using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Labels of the axis defaults: their margin, padding and rotation, each written only when set.
    /// </summary>
    public class ChartAxisDefaultsLabelsSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize() => SerializeSettings();

        public ChartAxisDefaultsLabelsMarginSettings<T> Margin { get; } = new ChartAxisDefaultsLabelsMarginSettings<T>();

        public ChartAxisDefaultsLabelsPaddingSettings<T> Padding { get; } = new ChartAxisDefaultsLabelsPaddingSettings<T>();

        public ChartAxisDefaultsLabelsRotationSettings<T> Rotation { get; } = new ChartAxisDefaultsLabelsRotationSettings<T>();

        public Chart<T> Chart { get; set; }

        /// <summary>
        /// Any is called directly on each group's result, so a null there would throw.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            var margin = Margin.Serialize();
            if (margin.Any())
            {
                result["margin"] = margin;
            }

            var padding = Padding.Serialize();
            if (padding.Any())
            {
                result["padding"] = padding;
            }

            var rotation = Rotation.Serialize();
            // With only a rotation set, the result is { rotation: {...} } and the margin and
            // padding keys are absent.
            if (rotation.Any())
            {
                result["rotation"] = rotation;
            }

            return result;
        }
    }
}
