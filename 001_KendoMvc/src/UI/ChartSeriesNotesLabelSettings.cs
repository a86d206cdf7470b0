using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the JSON settings for Label.
    /// </summary>
    public class ChartSeriesNotesLabelSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the settings into a Dictionary optimized to be parsed to JSON.
        /// </summary>
        /// <returns>A Dictionary optimized to be parsed to JSON</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// If specified, it defines the background of
        /// the note label. Accepts a valid CSS color string, including hex and
        /// rgb.
        /// </summary>
        public string Background
        {
            get;
            set;
        }

        /// <summary>
        /// Sets a configuration
        /// object that defines the note label's border.
        /// </summary>
        public ChartSeriesNotesLabelBorderSettings<T> Border { get; } = new ChartSeriesNotesLabelBorderSettings<T>();

        /// <summary>
        /// If specified, it defines the color of the text. Accepts a valid
        /// CSS color string, including hex and rgb.
        /// </summary>
        public string Color
        {
            get;
            set;
        }

        /// <summary>
        /// If specified, it will override the theme specified font.
        /// </summary>
        public string Font
        {
            get;
            set;
        }

        /// <summary>
        /// If specified, it defines the template to be used to render the
        /// note label.
        /// The
        /// <c>template</c> field is able to
        /// reference all available dataItem fields. In addition, it could
        /// reference two custom label-specific properties:
        /// </summary>
        public string Template
        {
            get;
            set;
        }

        /// <summary>
        /// If specified, it defines the template to be used to render the
        /// note label. The assigned value of the
        /// <c>templateId</c> option must be the id of an
        /// existing element which contains the template, it could be either a
        /// <c>script</c> tag of type
        /// <c>text/x-kendo-template</c> or any other
        /// element whose innerHTML will be used as note template
        /// (in most cases
        /// <c>script</c> tag is the most suitable tag to
        /// be used).
        /// The
        /// <c>templateId</c> option could be specified
        /// along side with the
        /// <c>template</c> option -
        /// the latter will be used if no such id is found.
        /// The field is able to
        /// reference all available dataItem fields. In addition, it could
        /// reference two custom label-specific properties:
        /// </summary>
        public string TemplateId
        {
            get;
            set;
        }

        /// <summary>
        /// An JavaScript function that is evaluated on every note with label rendering.
        /// The function
        /// gets passed an event argument that has the following fields:
        /// </summary>
        public string TemplateHandler
        {
            get;
            set;
        }

        /// <summary>
        /// If set to
        /// <c>true</c>, the note labels are displayed.
        /// If set to
        /// <c>false</c>, the note labels are hidden.
        /// If not specified, the visibility is inherited from the parent component
        /// (the series options).
        /// </summary>
        public bool? Visible
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the rotation angle of the note label in degrees.
        /// </summary>
        public double? Rotation
        {
            get;
            set;
        }

        /// <summary>
        /// If specified, it defines the format used to render the note
        /// label.
        /// </summary>
        public string Format
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the position of the note Label markers.
        /// </summary>
        public ChartNoteLabelPosition? Position
        {
            get;
            set;
        }

        /// <summary>
        /// Read only when TemplateId is non-empty, to build the element selector.
        /// </summary>
        public Chart<T> Chart
        {
            get;
            set;
        }

        /// <summary>
        /// Builds the label options in a fresh dictionary and leaves unset options out. An empty
        /// result lets the notes settings drop "label".
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
            if (Background?.HasValue() == true)
            {
                result["background"] = Background;
            }

            // Border is never null, since the property is read-only and initialized. The nested
            // dictionary is added only when it is not empty.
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
            // Only one "template" value is written, chosen in this order: TemplateId, then
            // TemplateHandler, then Template. These checks use string.IsNullOrEmpty, so an empty
            // string counts as unset.
            if (!string.IsNullOrEmpty(TemplateId)) {
                // Chart must be set whenever TemplateId is non-empty, because its IdPrefix is read
                // here. The template is sent as a client expression that reads the element's HTML.
                // For example, an IdPrefix of "#" and a TemplateId of "noteTpl" give
                // jQuery('#noteTpl').html().
                result["template"] = new ClientHandlerDescriptor() { HandlerName = string.Format("jQuery('{0}{1}').html()", Chart.IdPrefix, TemplateId) };
            } else if (!string.IsNullOrEmpty(TemplateHandler)) {
                // TemplateHandler is wrapped in a ClientHandlerDescriptor rather than sent as a
                // plain string like Template.
                result["template"] = new ClientHandlerDescriptor() { HandlerName = TemplateHandler };
            } else if (!string.IsNullOrEmpty(Template)) {
                result["template"] = Template;
            }
            // An explicit false is sent to hide labels. Null leaves the key out, so visibility is
            // inherited.
            if (Visible != null)
            {
                result["visible"] = Visible;
            }
            if (Rotation != null)
            {
                result["rotation"] = Rotation;
            }
            if (Format?.HasValue() == true)
            {
                result["format"] = Format;
            }
            // Position is converted through Serialize() before it is stored.
            if (Position.HasValue)
            {
                result["position"] = Position.Serialize();
            }
            return result;
        }
    }
}
