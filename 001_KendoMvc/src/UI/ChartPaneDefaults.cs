/*
 * Holds default appearance settings for chart panes and turns them into a dictionary for client
 * output. The constructor creates the nested border, spacing and title objects, and each of them
 * serializes itself. SerializeSettings adds only the values that are set, so the result holds just
 * what was configured.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    public class ChartPaneDefaults
    {
        public ChartPaneDefaults()
        {
            Border = new ChartElementBorder();
            Padding = new ChartSpacing();
            Margin = new ChartSpacing();
            Title = new ChartTitle();
        }

        public string Background { get; set; }
        public ChartElementBorder Border { get; private set; }
        public bool? Clip { get; set; }
        public double? Height { get; set; }
        public ChartSpacing Margin { get; set; }
        public ChartSpacing Padding { get; set; }
        public ChartTitle Title { get; private set; }

        /// <summary>
        /// Scalar values go in when they have a value. Nested objects go in only when their own
        /// serialized dictionary is non-empty: for example, if Border serializes to an empty
        /// dictionary, no "border" key is written.
        /// </summary>
        public Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // Background is added only when HasValue() reports it set.
            if (Background.HasValue())
            {
                settings["background"] = Background;
            }

            var border = Border.CreateSerializer().Serialize();

            if (border.Any())
            {
                settings["border"] = border;
            }

            if (Clip.HasValue)
            {
                settings["clip"] = Clip;
            }

            if (Height.HasValue)
            {
                settings["height"] = Height;
            }

            var margin = Margin.CreateSerializer().Serialize();
            if (margin.Any())
            {
                settings["margin"] = margin;
            }

            var padding = Padding.CreateSerializer().Serialize();
            if (padding.Any())
            {
                settings["padding"] = padding;
            }

            var title = Title.CreateSerializer().Serialize();
            if (title.Any())
            {
                settings["title"] = title;
            }

            return settings;
        }
    }
}
