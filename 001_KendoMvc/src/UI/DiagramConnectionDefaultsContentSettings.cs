/*
 * Holds the text styling, template, placement and spacing options for a diagram connection's
 * content, and writes only the options that are set into a JSON dictionary. The constructor
 * creates the nested position, border and padding objects, so Serialize can call ToJson on them
 * directly. Each nested result is added only when it has at least one entry. The template can come
 * from one of three sources, and the position can come from a raw string or from the nested
 * object.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Routing;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    public class DiagramConnectionDefaultsContentSettings : JsonObject
    {
        /// <summary>
        /// Serialize calls ToJson on these three objects without null checks, so they must stay
        /// non-null.
        /// </summary>
        public DiagramConnectionDefaultsContentSettings()
        {
            Position = new DiagramConnectionDefaultsContentPositionSettings();
            Border = new DiagramConnectionDefaultsContentBorderSettings();
            Padding = new DiagramConnectionDefaultsContentPaddingSettings();
        }

        public string Color { get; set; }

        public string FontFamily { get; set; }

        public double? FontSize { get; set; }

        public string FontStyle { get; set; }

        public string FontWeight { get; set; }
        public string Template { get; set; }

        public string TemplateId { get; set; }
        public string TemplateHandler { get; set; }
        public string Text { get; set; }

        /// <summary>
        /// Visual starts as an empty descriptor, and Serialize writes it only when
        /// Visual.HasValue() passes.
        /// </summary>
        public ClientHandlerDescriptor Visual { get; set; } = new ClientHandlerDescriptor();

        public DiagramConnectionDefaultsContentPositionSettings Position { get; set; }
        /// <summary>
        /// When PositionValue is non-empty, Serialize writes it in place of the nested Position
        /// object.
        /// </summary>
        internal string PositionValue { get; set; }

        public string Background { get; set; }

        public DiagramConnectionDefaultsContentBorderSettings Border { get; set; }

        public DiagramConnectionDefaultsContentPaddingSettings Padding { get; set; }

        public double? Offset { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Color.HasValue())
            {
                json["color"] = Color;
            }
            if (FontFamily.HasValue())
            {
                json["fontFamily"] = FontFamily;
            }
            if (FontSize.HasValue)
            {
                json["fontSize"] = FontSize;
            }
            if (FontStyle.HasValue())
            {
                json["fontStyle"] = FontStyle;
            }
            if (FontWeight.HasValue())
            {
                json["fontWeight"] = FontWeight;
            }
            // Only one "template" key is written, in this order of precedence: TemplateId, then
            // Template, then TemplateHandler. For a TemplateId of "tpl", the client evaluates
            // jQuery('#tpl').html() and uses that element's markup.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                json["template"] = new ClientHandlerDescriptor { HandlerName = $"jQuery('#{TemplateId}').html()" };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                json["template"] = Template;
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                json["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }

            if (Text.HasValue())
            {
                json["text"] = Text;
            }
            
            if (Visual.HasValue())
            {
                json["visual"] = Visual;
            }

            // The ?. operator and the == true check treat a null PositionValue as absent, so
            // Serialize falls back to Position and omits "position" if that object yields no
            // entries.
            if (PositionValue?.HasValue() == true)
            {
                json["position"] = PositionValue;
            }
            else
            {
                var positionJson = Position.ToJson();
                if (positionJson.Any())
                {
                    json["position"] = positionJson;
                }
            }
            
            if (Background.HasValue())
            {
                json["background"] = Background;
            }

            // Border and padding follow the same rule: each is written only when its own JSON has
            // entries.
            var border = Border.ToJson();
            if (border.Any())
            {
                json["border"] = border;
            }

            var padding = Padding.ToJson();
            if (padding.Any())
            {
                json["padding"] = padding;
            }
            if (Offset.HasValue)
            {
                json["offset"] = Offset;
            }
        }
    }
}
