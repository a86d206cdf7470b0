using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Tooltip shown at the crosshair. It builds the dictionary nested under the crosshair's
    /// "tooltip" key, and Border and Padding are included only when they hold options.
    /// </summary>
    public class ChartAxisDefaultsCrosshairTooltipSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize() => SerializeSettings();

        /// <summary>
        /// Specifies the background color of the crosshair tooltip.
        /// </summary>
        /// <value>
        /// The background color of the crosshair tooltip. <see cref="System.String"/>
        /// </value>
        public string Background { get; set; }

        /// <summary>
        /// Specifies the customization options for the border around the crosshair tooltip.
        /// </summary>
        /// <value>
        /// The border of the crosshair tooltip. <see cref="Kendo.Mvc.UI.ChartAxisDefaultsCrosshairTooltipBorderSettings`1"/>
        /// </value>
        public ChartAxisDefaultsCrosshairTooltipBorderSettings<T> Border { get; } = new ChartAxisDefaultsCrosshairTooltipBorderSettings<T>();

        /// <summary>
        /// Specifies the text color of the crosshair tooltip.
        /// </summary>
        /// <value>
        /// The color of the crosshair tooltip. <see cref="System.String"/>
        /// </value>
        public string Color { get; set; }

        /// <summary>
        /// Specifies the font style of the crosshair tooltip.
        /// </summary>
        /// <value>
        /// The font of the crosshair tooltip. <see cref="System.String"/>
        /// </value>
        public string Font { get; set; }

        /// <summary>
        /// Specifies the format in which the crosshair tooltip value is displayed.
        /// The format may be any format string that you can use to display a value.
        /// In addition to the common format strings, supported by every value, the date axis supports all date formats.
        /// </summary>
        /// <value>
        /// The format of the crosshair tooltip value. <see cref="System.String"/>
        /// </value>
        public string Format { get; set; }

        /// <summary>
        /// Customizes the text of the crosshair tooltip.
        /// </summary>
        /// <value>
        /// The template of the tooltip. <see cref="System.String"/>
        /// </value>
        public string Template { get; set; }

        /// <summary>
        /// Sets the ID of the element whose contents will be used by the Kendo UI chart
        /// widget to display the crosshair tooltip.
        /// </summary>
        /// <value>
        /// The ID of the element whose contents will be used as a tooltip. <see cref="System.String"/>
        /// </value>
        public string TemplateId { get; set; }

        /// <summary>
        /// Sets the name of the client-side handler that provides the crosshair tooltip template.
        /// </summary>
        /// <value>
        /// The name of the handler used as a tooltip template. <see cref="System.String"/>
        /// </value>
        public string TemplateHandler { get; set; }

        /// <summary>
        /// Customizes the padding of the crosshair tooltip.
        /// </summary>
        /// <value>
        /// The padding of the crosshair tooltip. <see cref="Kendo.Mvc.UI.ChartAxisDefaultsCrosshairTooltipPaddingSettings`1"/>
        /// </value>
        public ChartAxisDefaultsCrosshairTooltipPaddingSettings<T> Padding { get; } = new ChartAxisDefaultsCrosshairTooltipPaddingSettings<T>();

        /// <summary>
        /// Specifies whether the tooltip is visible.
        /// </summary>
        /// <value>
        /// <c>true</c> if visible; otherwise, <c>false</c>. <see cref="System.Boolean"/>
        /// </value>
        public bool? Visible { get; set; }

        /// <value>
        /// The chart instance. <see cref="Kendo.Mvc.UI.Chart"/>
        /// </value>
        public Chart<T> Chart { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Background?.HasValue() == true)
            {
                result["background"] = Background;
            }

            // Border and Padding are created with this object, so they are never null here.
            var border = Border.Serialize();
            if (border.Any())
            {
                result["border"] = border;
            }

            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }

            if (Font?.HasValue() == true)
            {
                result["font"] = Font;
            }

            if (Format?.HasValue() == true)
            {
                result["format"] = Format;
            }

            var padding = Padding.Serialize();
            if (padding.Any())
            {
                result["padding"] = padding;
            }

            // At most one "template" key is written. TemplateId wins over TemplateHandler, which
            // wins over Template, and the lower ones are ignored when a higher one is set. Empty
            // strings count as unset.
            if (!string.IsNullOrEmpty(this.TemplateId))
            {
                // This reads Chart.IdPrefix, so Chart must be assigned before serializing when
                // TemplateId is set. The prefix is joined to the ID inside a jQuery selector, and
                // its html() supplies the template text. With an IdPrefix of "#" and a TemplateId
                // of "tip", the handler text is jQuery('#tip').html().
                result["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = $"jQuery('{this.Chart.IdPrefix}{this.TemplateId}').html()"
                };
            }
            else if (!string.IsNullOrEmpty(this.TemplateHandler))
            {
                // The handler name goes out as a ClientHandlerDescriptor, not as a plain string
                // value.
                result["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = this.TemplateHandler
                };
            }
            else if (!string.IsNullOrEmpty(this.Template))
            {
                // A plain template is written as a string, unlike the two descriptor branches
                // above.
                result["template"] = this.Template;
            }

            if (Visible != null)
            {
                // Visible false is written and hides the tooltip; only null leaves it to the
                // client.
                result["visible"] = Visible;
            }

            return result;
        }
    }
}
