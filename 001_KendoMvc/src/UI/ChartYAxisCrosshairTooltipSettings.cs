using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents configurable options for the tooltip.
    /// </summary>
    public class ChartYAxisCrosshairTooltipSettings<T>
         where T : class
    {
        public ChartYAxisCrosshairTooltipBorderSettings<T> Border { get; } = new ChartYAxisCrosshairTooltipBorderSettings<T>();

        public ChartYAxisCrosshairTooltipPaddingSettings<T> Padding { get; } = new ChartYAxisCrosshairTooltipPaddingSettings<T>();

        /// <summary>
        /// Specifies the tooltip background color.
        /// </summary>
        public string Background { get; set; }

        /// <summary>
        /// Specifies the tooltip text color.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// Specifies the point label text font.
        /// </summary>
        public string Font { get; set; }

        /// <summary>
        /// Specifies the format strings to use for plot band label tooltip templates.
        /// </summary>
        public string Format { get; set; }

        /// <summary>
        /// Specifies the position of the tooltip relative to the plot area.
        /// </summary>
        public string Position { get; set; }

        /// <summary>
        /// Sets a template for the tooltip content.
        /// </summary>
        public string Template { get; set; }

        /// <summary>
        /// Sets a template for the tooltip content.
        /// </summary>
        public string TemplateId { get; set; }

        /// <summary>
        /// Sets a template handler for the tooltip content.
        /// </summary>
        public string TemplateHandler { get; set; }

        /// <summary>
        /// Specifies the visibility of the tooltip.
        /// </summary>
        public bool? Visible { get; set; }

        public Chart<T> Chart { get; set; }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (this.Background?.HasValue() == true)
            {
                result["background"] = this.Background;
            }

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

            if (this.Format?.HasValue() == true)
            {
                result["format"] = this.Format;
            }

            var paddingResult = this.Padding.Serialize();

            if (paddingResult.Any())
            {
                result["padding"] = paddingResult;
            }

            if (this.Position?.HasValue() == true)
            {
                result["position"] = this.Position;
            }

            // Only one "template" key is written, chosen in the order TemplateId, TemplateHandler,
            // Template. A later source is ignored when an earlier one is non-empty. These checks
            // use IsNullOrEmpty, so an empty string counts as unset.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                // Chart must be set here, since IdPrefix is read from it. Prefix and id are joined
                // with no separator: prefix "#" and id "tip" give the handler
                // jQuery('#tip').html().
                result["template"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('{0}{1}').html()", Chart.IdPrefix, TemplateId) };
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                // The handler name is passed through as given. It is wrapped in a
                // ClientHandlerDescriptor, which keeps it apart from a plain template string.
                result["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                // A plain template is stored as a string, unlike the two branches above.
                result["template"] = (this.Template);
            }

            if (this.Visible.HasValue)
            {
                result["visible"] = this.Visible;
            }

            return result;
        }
    }
}
