using Kendo.Mvc;
using Kendo.Mvc.Extensions;
using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents configurable options for the title.
    /// </summary>
    public class ChartXAxisTitleSettings<T>
         where T : class
    {
        /// <summary>
        /// These are created once per title and never replaced, so margin, padding and border are
        /// configured by changing these instances.
        /// </summary>
        public ChartXAxisTitleMarginSettings<T> Margin { get; } = new ChartXAxisTitleMarginSettings<T>();

        public ChartXAxisTitlePaddingSettings<T> Padding { get; } = new ChartXAxisTitlePaddingSettings<T>();

        public ChartXAxisTitleBorderSettings<T> Border { get; } = new ChartXAxisTitleBorderSettings<T>();

        /// <summary>
        /// Specifies the background color of the title element.
        /// </summary>
        public string Background { get; set; }

        /// <summary>
        /// Specifies the text color.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// Specifies the text font.
        /// </summary>
        public string Font { get; set; }

        /// <summary>
        /// Determines the rotation angle of the title element.
        /// </summary>
        public double? Rotation { get; set; }

        /// <summary>
        /// Defines the text of the chart title.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Toggles the visibility of the chart title.
        /// </summary>
        public bool? Visible { get; set; }

        /// <summary>
        /// Specifies a placeholder for custom content creation via ClientHandlerDescriptor.
        /// Accepts the following settings: background, text, width, height.
        /// </summary>
        public ClientHandlerDescriptor Visual { get; set; }

        /// <summary>
        /// Unlike the plot band label's string Position, this is an enum, and it is written through
        /// its Serialize extension.
        /// </summary>
        public ChartAxisTitlePosition? Position { get; set; }

        public Chart<T> Chart { get; set; }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // The ?. operator skips a null string without calling HasValue. For a non-null value,
            // the HasValue extension decides whether it is written.
            if (this.Background?.HasValue() == true)
            {
                result["background"] = this.Background;
            }

            // Border, margin and padding are serialized on every call and attached only when they
            // produced at least one key.
            var borderResult = this.Border.Serialize();

            if (borderResult.Any())
            {
                result["border"] = borderResult;
            }

            if (this.Color?.HasValue() == true)
            {
                result["color"] = this.Color;
            }

            if (this.Font?.HasValue() == true)
            {
                result["font"] = this.Font;
            }

            var marginResult = this.Margin.Serialize();

            if (marginResult.Any())
            {
                result["margin"] = marginResult;
            }

            var paddingResult = this.Padding.Serialize();

            if (paddingResult.Any())
            {
                result["padding"] = paddingResult;
            }

            if (this.Rotation.HasValue)
            {
                result["rotation"] = this.Rotation;
            }

            if (this.Text?.HasValue() == true)
            {
                result["text"] = this.Text;
            }

            if (this.Visible.HasValue)
            {
                result["visible"] = this.Visible;
            }

            if (this.Visual?.HasValue() == true)
            {
                result["visual"] = this.Visual;
            }

            // Position is added last, after "visual"; the other keys are added in alphabetical
            // order.
            if (this.Position.HasValue)
            {
                result["position"] = this.Position.Serialize();
            }

            return result;
        }
    }
}
