/*
 * Builds the option dictionary for a category-axis plot-band label. It merges the label's own
 * scalar options with the dictionaries produced by its nested border, margin and padding objects.
 * Serialize defers to the overridable SerializeSettings, which adds each key only when the
 * matching option carries a value. Nested objects contribute only when their own output is
 * non-empty, so a label with nothing set serializes to an empty dictionary.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    public class ChartCategoryAxisPlotBandLabelSettings<T> where T : class	
    {
        /// <summary>
        /// The public serialize method, used to invoke non-public serialize method.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
		
		/// <summary>
        /// Represents the SerializeSettings method.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Align.HasValue())
            {
                result["align"] = Align;
            }

            if (Background.HasValue())
            {
                result["background"] = Background;
            }

            // Border, Margin and Padding are get-only and created with the label, so they are
            // never null here. Each one is serialized first, and its result is attached only if it
            // holds at least one entry.
            var border = Border.Serialize();
            if (border.Any())
            {
                result["border"] = border;
            }

            if (Color.HasValue())
            {
                result["color"] = Color;
            }

            if (Font.HasValue())
            {
                result["font"] = Font;
            }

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

            if (Position.HasValue())
            {
                result["position"] = Position;
            }

            // Rotation is a nullable number, so a rotation of 0 is written while null is skipped.
            if (Rotation.HasValue)
            {
                result["rotation"] = Rotation;
            }

            if (Text.HasValue())
            {
                result["text"] = Text;
            }

            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            // A null Visual is skipped by the null-conditional. A non-null one is written only
            // when its own HasValue() returns true.
            if (Visual?.HasValue() == true)
            {
                result["visual"] = Visual;
            }

            return result;
        }

        public ChartCategoryAxisPlotBandLabelBorderSettings<T> Border { get; } = new ChartCategoryAxisPlotBandLabelBorderSettings<T>();

        public string Align { get; set; }

        public string Background { get; set; }

        public string Color { get; set; }

        public string Font { get; set; }

        public ChartCategoryAxisPlotBandLabelMarginSettings<T> Margin { get; } = new ChartCategoryAxisPlotBandLabelMarginSettings<T>();

        public ChartCategoryAxisPlotBandLabelPaddingSettings<T> Padding { get; } = new ChartCategoryAxisPlotBandLabelPaddingSettings<T>();

        public string Position { get; set; }

        public double? Rotation { get; set; }

        public string Text { get; set; }

        public bool? Visible { get; set; }

        public ClientHandlerDescriptor Visual { get; set; }

        public Chart<T> Chart { get; set; }
    }
}
