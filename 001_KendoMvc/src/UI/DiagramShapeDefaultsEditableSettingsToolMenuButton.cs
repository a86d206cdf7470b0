using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents a menu button in the shape editing tools of the diagram.
    /// </summary>
    public class DiagramShapeDefaultsEditableSettingsToolMenuButton<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// Serializes current DiagramShapeDefaultsEditableSettingsToolMenuButton to a Dictionary
        /// </summary>
        public Dictionary<string, object> Serialize() => SerializeSettings();

        /// <summary>
        /// Gets or sets a map of HTML attributes to apply to the rendered tool in the toolbar or dropdown menu.
        /// </summary>
        public IDictionary<string, object> HtmlAttributes { get; set; }

        /// <summary>
        /// Controls whether the tool is enabled.
        /// </summary>
        public bool? Enable { get; set; }

        /// <summary>
        /// Icon of the tool.
        /// </summary>
        public string Icon { get; set; }

        /// <summary>
        /// Id for the tool.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Icon to use for the tool.
        /// </summary>
        public string ImageUrl { get; set; }

        /// <summary>
        /// Sprite icon CSS class.
        /// </summary>
        public string SpriteCssClass { get; set; }

        /// <summary>
        /// Text on the tool.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Url-based icon for the tool.
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Reference to the diagram.
        /// </summary>
        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        /// <summary>
        /// Only options that were set become keys, so the widget uses its own defaults for the
        /// rest. With nothing set the result is an empty dictionary. Diagram is never written out.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()

        {
            var json = new Dictionary<string, object>();

            // A null or empty attribute map is left out instead of being sent as an empty object.
            if (HtmlAttributes?.Any() == true)
            {
                json["attributes"] = HtmlAttributes;
            }

            // Enable is written whenever it has a value, so an explicit false reaches the widget
            // and turns the tool off.
            if (Enable.HasValue)
            {
                json["enable"] = Enable;
            }

            // A null string compares as false through the ?. and never reaches HasValue. Any
            // string HasValue rejects is skipped the same way.
            if (Icon?.HasValue() == true)
            {
                json["icon"] = Icon;
            }

            if (Id?.HasValue() == true)
            {
                json["id"] = Id;
            }

            if (ImageUrl?.HasValue() == true)
            {
                json["imageUrl"] = ImageUrl;
            }

            if (SpriteCssClass?.HasValue() == true)
            {
                json["spriteCssClass"] = SpriteCssClass;
            }

            if (Text?.HasValue() == true)
            {
                json["text"] = Text;
            }

            if (Url?.HasValue() == true)
            {
                json["url"] = Url;
            }

            return json;
        }
    }
}
