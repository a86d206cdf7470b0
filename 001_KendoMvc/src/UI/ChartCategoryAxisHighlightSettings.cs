/*
 * Builds the dictionary for a category axis highlight, adding color, opacity and visible only when
 * set and nesting the border's own dictionary under "border". Border is created with the instance
 * and has no setter, so callers configure it in place.
 */
namespace Kendo.Mvc.UI
{
    using System.Linq;
    using Kendo.Mvc.Extensions;

    public class ChartCategoryAxisHighlightSettings
    {
        public ChartCategoryAxisHighlightBorderSettings Border { get; } = new ChartCategoryAxisHighlightBorderSettings();
        public string Color { get; set; }
        public double? Opacity { get; set; }
        public bool? Visible { get; set; }

        protected virtual System.Collections.Generic.Dictionary<string, object> SerializeSettings()
        {
            var settings = new System.Collections.Generic.Dictionary<string, object>();
            // The border is serialized first and kept only if it has at least one entry, so an
            // unset border adds no empty "border" object.
            var border = Border.Serialize();
            if (border.Any())
            {
                settings["border"] = border;
            }
            if (this.Color.HasValue())
            {
                settings["color"] = this.Color;
            }
            if (this.Opacity.HasValue)
            {
                settings["opacity"] = this.Opacity;
            }
            if (this.Visible.HasValue)
            {
                settings["visible"] = this.Visible;
            }
            return settings;
        }

        public System.Collections.Generic.Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

    }
}
