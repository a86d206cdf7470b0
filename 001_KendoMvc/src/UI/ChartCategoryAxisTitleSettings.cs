/*
 * Builds the option dictionary for a category-axis title. It combines the title's scalar options
 * with the dictionaries of its nested border, margin and padding objects. Serialize defers to the
 * overridable SerializeSettings, which adds each key only when the matching option carries a
 * value. Nested objects contribute only non-empty results. The title position is added last,
 * through its Serialize extension.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    public class ChartCategoryAxisTitleSettings<T> where T : class	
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

            if (Background.HasValue())
            {
                result["background"] = Background;
            }

            // Border, Margin and Padding are get-only and created with the title, so they are
            // never null. Their output is attached only when it holds at least one entry.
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

            // Rotation is nullable, so a rotation of 0 is emitted and null is left out.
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

            // A null Visual is skipped. A non-null one is written only when its HasValue() returns
            // true.
            if (Visual?.HasValue() == true)
            {
                result["visual"] = Visual;
            }

            if (Position.HasValue)
            {
                // The position enum is converted by its Serialize extension, so the stored value
                // is that result rather than the enum itself.
                result["position"] = Position.Serialize();
            }

            return result;
        }

        public string Background { get; set; }

        public ChartCategoryAxisTitleBorderSettings<T> Border { get; } = new ChartCategoryAxisTitleBorderSettings<T>();

        public string Color { get; set; }

        public string Font { get; set; }

        public ChartCategoryAxisTitleMarginSettings<T> Margin { get; } = new ChartCategoryAxisTitleMarginSettings<T>();

        public ChartCategoryAxisTitlePaddingSettings<T> Padding { get; } = new ChartCategoryAxisTitlePaddingSettings<T>();

        public double? Rotation { get; set; }

        public string Text { get; set; }

        public bool? Visible { get; set; }

        public ClientHandlerDescriptor Visual { get; set; }

        public ChartAxisTitlePosition? Position { get; set; }

        public Chart<T> Chart { get; set; }
    }
}
