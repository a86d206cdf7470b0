/*
 * Writes the options of a plot band label into the JSON dictionary that JsonObject passes to
 * Serialize. Strings are written when HasValue is true, and nullable numbers and booleans when
 * they have a value. The border, margin and padding objects go through their own ToJson and are
 * kept only when non-empty. The Visual handler is written only when it is set and holds a value.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The label of a plot band. Only the options that are set are written.
    /// </summary>
    public class ChartPlotBandLabel : JsonObject
    {
        public string Align { get; set; }

        public string Background { get; set; }

        /// <summary>
        /// Border, Margin and Padding are getter-only and created with the label, so they are never
        /// null and callers set their inner options instead of replacing them.
        /// </summary>
        public ChartPlotBandLabelBorder Border { get; } = new ChartPlotBandLabelBorder();

        public string Color { get; set; }

        public string Font { get; set; }

        /// <summary>
        /// Margin and Padding are separate instances of the same spacing type, so setting one does
        /// not change the other.
        /// </summary>
        public ChartPlotBandLabelSpacing Margin { get; } = new ChartPlotBandLabelSpacing();

        public ChartPlotBandLabelSpacing Padding { get; } = new ChartPlotBandLabelSpacing();

        public string Position { get; set; }

        public double? Rotation { get; set; }

        public string Text { get; set; }

        public bool? Visible { get; set; }

        public ClientHandlerDescriptor Visual { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Align.HasValue())
            {
                json["align"] = Align;
            }

            if (Background.HasValue())
            {
                json["background"] = Background;
            }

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

            if (Position.HasValue())
            {
                json["position"] = Position;
            }

            if (Rotation.HasValue)
            {
                json["rotation"] = Rotation;
            }

            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            if (Visible.HasValue)
            {
                json["visible"] = Visible;
            }

            // The null-conditional call yields null for a missing handler, and comparing with true
            // treats that as false.
            if (Visual?.HasValue() == true)
            {
                json["visual"] = Visual;
            }
        }
    }
}
