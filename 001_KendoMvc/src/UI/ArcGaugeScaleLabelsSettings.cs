/*
 * Collects the scale label options for the arc gauge, writes only those that are set, and nests
 * the border, margin and padding dictionaries when they hold entries. The template comes from one
 * of three sources, chosen in a fixed order, and is written under a single "template" key.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Labels of the gauge scale. Only the options that are set are written.
    /// </summary>
    public class ArcGaugeScaleLabelsSettings : JsonObject
    {
        public string Background { get; set; }

        /// <summary>
        /// Border, Margin and Padding have no setter and are created here, so Serialize can call
        /// ToJson on them without null checks.
        /// </summary>
        public ArcGaugeScaleLabelsBorderSettings Border { get; } = new ArcGaugeScaleLabelsBorderSettings();

        public string Color { get; set; }

        public string Font { get; set; }

        public string Format { get; set; }

        public ArcGaugeScaleLabelsMarginSettings Margin { get; } = new ArcGaugeScaleLabelsMarginSettings();

        public ArcGaugeScaleLabelsPaddingSettings Padding { get; } = new ArcGaugeScaleLabelsPaddingSettings();

        public ArcGaugeScaleLabelsPosition? Position { get; set; }

        public string Template { get; set; }

        public string TemplateId { get; set; }

        public string TemplateHandler { get; set; }

        public bool? Visible { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Background.HasValue())
            {
                json["background"] = Background;
            }

            // Each nested object is serialized first and added only when it is non-empty, so
            // untouched sub-settings leave no key behind.
            var border = Border.ToJson();
            if (border.Any())
            {
                json["border"] = border;
            }

            if (Color.HasValue())
            {
                json["color"] = Color;
            }

            if (Font.HasValue())
            {
                json["font"] = Font;
            }

            if (Format.HasValue())
            {
                json["format"] = Format;
            }

            var margin = Margin.ToJson();
            if (margin.Any())
            {
                json["margin"] = margin;
            }

            var padding = Padding.ToJson();
            if (padding.Any())
            {
                json["padding"] = padding;
            }

            if (Position.HasValue)
            {
                // Position is written as "inside" or "outside" through the nullable extension.
                json["position"] = Position.Serialize();
            }

            // An id points at a script element whose content is read on the client; a handler
            // names a function; a plain template string is sent as it is.
            if (TemplateId.HasValue())
            {
                // For example, TemplateId "lbl" gives the expression jQuery('#lbl').html(). When
                // TemplateId is set, TemplateHandler and Template are ignored, and TemplateHandler
                // likewise overrides Template.
                json["template"] = new ClientHandlerDescriptor { HandlerName = $"jQuery('#{TemplateId}').html()" };
            }
            else if (TemplateHandler.HasValue())
            {
                json["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }
            else if (Template.HasValue())
            {
                json["template"] = Template;
            }

            if (Visible.HasValue)
            {
                // Visible is nullable, so an explicit false is written while an unset value is
                // omitted.
                json["visible"] = Visible;
            }
        }
    }
}
