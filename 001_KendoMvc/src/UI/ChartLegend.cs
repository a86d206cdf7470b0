namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The legend of a chart: where it sits and how it looks.
    /// </summary>
    public class ChartLegend<T> where T : class
    {
        public ChartLegend()
        {
            Border = new ChartElementBorder();
        }

        public bool? Visible { get; set; }

        public ChartLegendPosition? Position { get; set; }

        public ChartLegendOrientation? Orientation { get; set; }

        public ChartLegendAlign? Align { get; set; }

        public string Background { get; set; }

        public double? OffsetX { get; set; }

        public double? OffsetY { get; set; }

        public bool? Reverse { get; set; }

        public ChartLegendLabelsSettings<T> Labels { get; } = new ChartLegendLabelsSettings<T>();

        public ChartElementBorder Border { get; set; }

        public ChartLegendMarginSettings<T> Margin { get; } = new ChartLegendMarginSettings<T>();

        public ChartLegendPaddingSettings<T> Padding { get; } = new ChartLegendPaddingSettings<T>();

        public ChartLegendFocusHighlightSettings<T> FocusHighlight { get; } = new ChartLegendFocusHighlightSettings<T>();

        public ChartLegendInactiveItemsSettings<T> InactiveItems { get; } = new ChartLegendInactiveItemsSettings<T>();

        public ChartLegendItemSettings<T> Item { get; } = new ChartLegendItemSettings<T>();

        public ChartLegendTitleSettings<T> Title { get; } = new ChartLegendTitleSettings<T>();

        /// <summary>
        /// The chart of the legend; the builder hands it to the legend's parts, whose template ids
        /// take its id prefix.
        /// </summary>
        public Chart<T> Chart { get; set; }

        public IDictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            if (Position.HasValue)
            {
                result["position"] = Position.Serialize();
            }

            if (Orientation.HasValue)
            {
                result["orientation"] = Orientation.Serialize();
            }

            if (Align.HasValue)
            {
                result["align"] = Align.Value.ToString().ToLowerInvariant();
            }

            if (Background.HasValue())
            {
                result["background"] = Background;
            }

            if (OffsetX.HasValue)
            {
                result["offsetX"] = OffsetX;
            }

            if (OffsetY.HasValue)
            {
                result["offsetY"] = OffsetY;
            }

            if (Reverse.HasValue)
            {
                result["reverse"] = Reverse;
            }

            var labels = Labels.Serialize();
            if (labels.Any())
            {
                result["labels"] = labels;
            }

            var border = Border.CreateSerializer().Serialize();
            if (border.Any())
            {
                result["border"] = border;
            }

            var margin = Margin.Serialize();
            if (margin.Any())
            {
                result["margin"] = margin;
            }

            var padding = Padding.Serialize();
            if (padding.Any())
            {
                result["padding"] = padding;
            }

            var focusHighlight = FocusHighlight.Serialize();
            if (focusHighlight.Any())
            {
                result["focusHighlight"] = focusHighlight;
            }

            var inactiveItems = InactiveItems.Serialize();
            if (inactiveItems.Any())
            {
                result["inactiveItems"] = inactiveItems;
            }

            var item = Item.Serialize();
            if (item.Any())
            {
                result["item"] = item;
            }

            var title = Title.Serialize();
            if (title.Any())
            {
                result["title"] = title;
            }

            return result;
        }
    }
}
