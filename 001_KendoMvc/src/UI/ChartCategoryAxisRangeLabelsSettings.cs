/*
 * Builds the full option dictionary for category-axis range labels. Scalar options are added when
 * set, and the nested border, date-format, margin, padding and rotation objects each contribute
 * their own dictionary only when it is non-empty. Two options are resolved by precedence: rotation
 * takes a plain RotationValue over the structured Rotation object, and the template takes
 * TemplateId first, then TemplateHandler, then Template. Serialize defers to the overridable
 * SerializeSettings.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    public class ChartCategoryAxisRangeLabelsSettings<T> where T : class	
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

            // Each nested settings object is get-only and created with this object, so calling
            // Serialize on it cannot hit a null.
            var border = Border.Serialize();
            if (border.Any())
            {
                result["border"] = border;
            }

            if (Color.HasValue())
            {
                result["color"] = Color;
            }

            if (Culture.HasValue())
            {
                result["culture"] = Culture;
            }

            var dateFormats = DateFormats.Serialize();
            if (dateFormats.Any())
            {
                result["dateFormats"] = dateFormats;
            }

            if (Font.HasValue())
            {
                result["font"] = Font;
            }

            if (Format.HasValue())
            {
                result["format"] = Format;
            }

            var margin = Margin.Serialize();
            if (margin.Any())
            {
                result["margin"] = margin;
            }

            if (Mirror.HasValue)
            {
                result["mirror"] = Mirror;
            }

            var padding = Padding.Serialize();
            if (padding.Any())
            {
                result["padding"] = padding;
            }

            // When RotationValue has a value, the nested Rotation object is not serialized at all,
            // even if its Align or Angle were set. Only one form of "rotation" ever reaches the
            // output.
            if (RotationValue.HasValue())
            {
                result["rotation"] = RotationValue;
            }
            else
            {
                var rotation = Rotation.Serialize();
                if (rotation.Any())
                {
                    result["rotation"] = rotation;
                }
            }

            // Only one template source is used. A non-empty TemplateId wins over TemplateHandler,
            // which wins over a literal Template string, and the lower-priority sources are
            // ignored.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                // This branch reads Chart.IdPrefix, so Chart must be assigned when TemplateId is
                // used. For example, with IdPrefix "#" and TemplateId "lbl" the handler name
                // becomes jQuery('#lbl').html(), a script expression rather than a string literal.
                result["template"] = new ClientHandlerDescriptor()
                {
                    HandlerName = $"jQuery('{this.Chart.IdPrefix}{TemplateId}').html()"
                };
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                // The handler name is passed through as given, wrapped in a descriptor so it is
                // treated as a handler reference instead of text.
                result["template"] = new ClientHandlerDescriptor()
                {
                    HandlerName = TemplateHandler
                };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                result["template"] = Template;
            }

            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            // Visual is written only when it is non-null and its HasValue() returns true.
            if (Visual?.HasValue() == true)
            {
                result["visual"] = Visual;
            }

            return result;
        }

        public string Background { get; set; }

        public ChartCategoryAxisRangeLabelsBorderSettings<T> Border { get; } = new ChartCategoryAxisRangeLabelsBorderSettings<T>();

        public string Color { get; set; }

        public string Culture { get; set; }

        public ChartCategoryAxisRangeLabelsDateFormatsSettings<T> DateFormats { get; } = new ChartCategoryAxisRangeLabelsDateFormatsSettings<T>();

        public string Font { get; set; }

        public string Format { get; set; }

        public ChartCategoryAxisRangeLabelsMarginSettings<T> Margin { get; } = new ChartCategoryAxisRangeLabelsMarginSettings<T>();

        public bool? Mirror { get; set; }

        public ChartCategoryAxisRangeLabelsPaddingSettings<T> Padding { get; } = new ChartCategoryAxisRangeLabelsPaddingSettings<T>();

        public ChartCategoryAxisRangeLabelsRotationSettings<T> Rotation { get; } = new ChartCategoryAxisRangeLabelsRotationSettings<T>();

        /// <summary>
        /// RotationValue is internal, so only code in the same assembly can set the plain rotation
        /// that overrides the Rotation object.
        /// </summary>
        internal string RotationValue { get; set; }

        public string Template { get; set; }

        public string TemplateId { get; set; }

        public string TemplateHandler { get; set; }

        public bool? Visible { get; set; }

        public ClientHandlerDescriptor Visual { get; set; }

        public Chart<T> Chart { get; set; }
    }
}
