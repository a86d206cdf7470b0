/*
 * Serializes a note label's options into a dictionary. A nested border is embedded only when it
 * has entries, and the template comes from one of three sources. The label owns its border object.
 * It reads StockChart only to build an element-based template. Serialize on each class wraps a
 * virtual SerializeSettings.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Border of a note label with color, dash type and width. The dash type is converted through
    /// Serialize before it is stored.
    /// </summary>
    public class StockChartNavigatorCategoryAxisNotesLabelBorderSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        public string Color { get; set; }
        public ChartDashType? DashType { get; set; }
        public double? Width { get; set; }

        public StockChart<T> StockChart { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if(Color.HasValue()) {
               result["color"] = Color;
            }
            if (DashType.HasValue)
            {
                result["dashType"] = DashType.Serialize();
            }
            if(Width.HasValue) {
               result["width"] = Width;
            }

            return result;
        }
    }
    public class StockChartNavigatorCategoryAxisNotesLabelSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        public string Background { get; set; }
        /// <summary>
        /// The border is created together with the label and cannot be replaced, so it is always
        /// present for serialization.
        /// </summary>
        public StockChartNavigatorCategoryAxisNotesLabelBorderSettings<T> Border { get; } = new StockChartNavigatorCategoryAxisNotesLabelBorderSettings<T>();
        public string Color { get; set; }
        public string Font { get; set; }
        public string Template { get; set; }
        public string TemplateId { get; set; }
        public string TemplateHandler { get; set; }
        public bool? Visible { get; set; }
        public double? Rotation { get; set; }
        public string Format { get; set; }
        public string Position { get; set; }

        public StockChart<T> StockChart { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if(Background.HasValue()) {
               result["background"] = Background;
            }
            // The border's dictionary goes under border only when it is non-empty.
            var borderSettings = Border.Serialize();
            if (borderSettings.Any())
            {
                result["border"] = borderSettings;
            }
            if(Color.HasValue()) {
               result["color"] = Color;
            }
            if(Font.HasValue()) {
               result["font"] = Font;
            }
            // The template sources are exclusive and checked in a fixed order: TemplateId first,
            // then TemplateHandler, then the literal Template. With a TemplateId of tpl and an
            // IdPrefix of #, the handler name becomes jQuery('#tpl').html(). StockChart must be
            // set on this path, because its IdPrefix is read here.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                result["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = string.Format("jQuery('{0}{1}').html()", StockChart.IdPrefix, TemplateId)
                };
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                // The handler name is wrapped in a ClientHandlerDescriptor instead of being stored
                // as a plain string, which sets it apart from the literal Template branch below.
                result["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = TemplateHandler
                };
            }
            else if(!string.IsNullOrEmpty(Template)) {
               // This branch is reached only when both TemplateId and TemplateHandler are null or
               // empty.
               result["template"] = Template;
            }
            if(Visible.HasValue) {
               result["visible"] = Visible;
            }
            if(Rotation.HasValue) {
               result["rotation"] = Rotation;
            }
            if(Format.HasValue()) {
               result["format"] = Format;
            }
            if(Position.HasValue()) {
               result["position"] = Position;
            }

            return result;
        }
    }
}
