/*
 * Serializes an x-axis note label into a dictionary: background, nested border, color, font,
 * template, visibility, rotation, format and position. Border is a separate settings object whose
 * dictionary is nested only when non-empty. The template can come from three sources that share
 * the single "template" key. Only one of them is emitted, chosen by a fixed precedence. The
 * template-id path reads Chart, so Chart must be assigned before Serialize is called when
 * TemplateId is set.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
     /// <summary>
     /// Represents the settings for configuring <see cref="ChartXAxisNotesLabelSettings{T}"/>.
     /// </summary>
    public class ChartXAxisNotesLabelSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the settings.
        /// </summary>
        /// <returns>The serialized settings.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Background { get; set; }

        public string Color { get; set; }

        public string Font { get; set; }

        public string Template { get; set; }

        public string TemplateId { get; set; }

        public string TemplateHandler { get; set; }

        public bool? Visible { get; set; }

        public double? Rotation { get; set; }

        public string Format { get; set; }

        public ChartNoteLabelPosition? Position { get; set; }

        public Chart<T> Chart
        {
            get;
            set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Background?.HasValue() == true)
            {
                result["background"] = this.Background;
            }

            // Border is created with the instance, so it is never null here. An empty dictionary
            // means nothing was configured, and the key is skipped.
            var border = Border.Serialize();
            if (border.Any())
            {
                result["border"] = border;
            }

            if (Color?.HasValue() == true)
            {
                result["color"] = this.Color;
            }

            if (Font?.HasValue() == true)
            {
                result["font"] = this.Font;
            }

            // Template sources are tried in this order: TemplateId, then TemplateHandler, then
            // Template. If both TemplateId and Template are set, only TemplateId is used.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                // The result is a handler descriptor, not literal text. With IdPrefix "#" and
                // TemplateId "tpl", HandlerName becomes jQuery('#tpl').html(). A null Chart makes
                // the IdPrefix access throw.
                result["template"] = new ClientHandlerDescriptor
                {
                     HandlerName = string.Format("jQuery('{0}{1}').html()", this.Chart.IdPrefix, TemplateId)
                };
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
               // TemplateHandler is passed through unchanged as the handler name, wrapped in a
               // descriptor instead of being stored as a string.
               result["template"] = new ClientHandlerDescriptor
               {
                    HandlerName = TemplateHandler
               };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                // Used only when neither TemplateId nor TemplateHandler is non-empty; the template
                // string is stored verbatim.
                result["template"] = this.Template;
            }

            if (Visible.HasValue)
            {
                result["visible"] = this.Visible;
            }

            if (Rotation.HasValue)
            {
                // A rotation of 0 is still a value and is emitted.
                result["rotation"] = this.Rotation;
            }

            if (Format?.HasValue() == true)
            {
                result["format"] = this.Format;
            }

            if (Position.HasValue)
            {
                // Position goes through the enum's Serialize() extension before it is stored.
                result["position"] = this.Position.Serialize();
            }

            return result;
        }
        /// <summary>
        /// A fixed, get-only border object. Callers set its properties, and it is serialized
        /// together with the label.
        /// </summary>
        public ChartXAxisNotesLabelBorderSettings<T> Border { get; } = new ChartXAxisNotesLabelBorderSettings<T>();
    }
}
