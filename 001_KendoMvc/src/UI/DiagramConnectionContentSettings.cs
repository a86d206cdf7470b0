using Kendo.Mvc.Extensions;

using System.Collections.Generic;
using System.Linq;


namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Holds the label settings of a diagram connection and turns them into the client-side
    /// configuration. Only values that are set are written, so the client keeps its own defaults
    /// for the rest.
    /// </summary>
    public class DiagramConnectionContentSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public DiagramConnectionContentPositionSettings<TShapeModel, TConnectionModel> Position { get; } = new DiagramConnectionContentPositionSettings<TShapeModel, TConnectionModel>();
        public DiagramConnectionContentBorderSettings<TShapeModel, TConnectionModel> Border { get; } = new DiagramConnectionContentBorderSettings<TShapeModel, TConnectionModel>();
        public DiagramConnectionContentPaddingSettings<TShapeModel, TConnectionModel> Padding { get; } = new DiagramConnectionContentPaddingSettings<TShapeModel, TConnectionModel>();

        /// <summary>
        /// Sets the color of the text of the annotation.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// Sets the font family of the annotation text.
        /// </summary>
        public string FontFamily { get; set; }

        /// <summary>
        /// Sets the font size of the annotation text.
        /// </summary>
        public double? FontSize { get; set; }

        /// <summary>
        /// Sets the font style of the annotation text.
        /// </summary>
        public string FontStyle { get; set; }

        /// <summary>
        /// Sets the font weight of the annotation text.
        /// </summary>
        public string FontWeight { get; set; }

        /// <summary>
        /// Sets the annotation as inline visual template.
        /// </summary>
        public string Template { get; set; }

        /// <summary>
        /// Defines the ID attribute of the element containing the annotation template.
        /// </summary>
        public string TemplateId { get; set; }

        /// <summary>
        /// Defines the name of function to be called for getting the connection content template.
        /// </summary>
        public string TemplateHandler { get; set; }

        /// <summary>
        /// Sets the text of the annotation.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Sets the function defining the visual.
        /// </summary>
        public ClientHandlerDescriptor Visual { get; set; }

        internal string PositionValue { get; set; }

        /// <summary>
        /// Sets the background of the annotation.
        /// </summary>
        public string Background { get; set; }

        /// <summary>
        /// Sets the distance between the annotation and the edge of the connection.
        /// </summary>
        public double? Offset { get; set; }

        /// <summary>
        /// Must be set before Serialize when TemplateId is used, or building the template selector
        /// throws.
        /// </summary>
        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        /// <summary>
        /// Always delegates to the virtual SerializeSettings, so subclasses change the output
        /// there.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var json = new Dictionary<string, object>();

            if (Color?.HasValue() == true)
            {
                json["color"] = Color;
            }
            if (FontFamily?.HasValue() == true)
            {
                json["fontFamily"] = FontFamily;
            }
            // Only null is skipped, so a FontSize of 0 is still written.
            if (FontSize.HasValue)
            {
                json["fontSize"] = FontSize;
            }
            if (FontStyle?.HasValue() == true)
            {
                json["fontStyle"] = FontStyle;
            }
            if (FontWeight?.HasValue() == true)
            {
                json["fontWeight"] = FontWeight;
            }
            // At most one template is written. TemplateId wins over TemplateHandler, which wins
            // over Template. A TemplateId needs Diagram to be set, because its IdPrefix builds the
            // jQuery selector that reads the element's HTML on the client.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                json["template"] = new ClientHandlerDescriptor { HandlerName = $"jQuery('{Diagram.IdPrefix}{TemplateId}').html()" };
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                json["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                json["template"] = Template;
            }
            if (Text?.HasValue() == true)
            {
                json["text"] = Text;
            }
            if (Visual?.HasValue() ?? false)
            {
                json["visual"] = Visual;
            }
            // A PositionValue string replaces the nested Position settings entirely. Those
            // settings are only serialized when PositionValue has no value.
            if (PositionValue?.HasValue() == true)
            {
                json["position"] = PositionValue;
            }
            else
            {
                var position = Position.Serialize();

                // An empty nested object is left out rather than written as {}.
                if (position.Any())
                {
                    json["position"] = position;
                }
            }
            if (Background?.HasValue() == true)
            {
                json["background"] = Background;
            }

            var border = Border.Serialize();

            if (border.Any())
            {
                json["border"] = border;
            }

            var padding = Padding.Serialize();

            if (padding.Any())
            {
                json["padding"] = padding;
            }
            // A zero Offset is still written. Only an unset Offset is omitted.
            if (Offset.HasValue)
            {
                json["offset"] = Offset.Value;
            }

            return json;
        }
    }
}
