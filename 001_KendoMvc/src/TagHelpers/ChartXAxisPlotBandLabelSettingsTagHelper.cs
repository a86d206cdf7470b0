/*
 * Collects the options for the label of one x-axis plot band and attaches itself as Label of the
 * enclosing ChartXAxisPlotBandTagHelper. Serialize writes the eight scalar attributes only when
 * they are set. It writes the border, margin and padding objects only when their own Serialize
 * returns a non-empty dictionary.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The label of an x axis plot band. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("label", ParentTag = "chart-x-axis-plot-band", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("border", "margin", "padding")]
    [SuppressTagRendering]
    public class ChartXAxisPlotBandLabelSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Registers only when a ChartXAxisPlotBandTagHelper is stored under its type in
        /// context.Items. Otherwise the label is discarded.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartXAxisPlotBandTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartXAxisPlotBandTagHelper).Label = this;
            }
        }

        public string Align { get; set; }

        public string Background { get; set; }

        public string Color { get; set; }

        public string Font { get; set; }

        public string Position { get; set; }

        /// <summary>
        /// Nullable so that a missing attribute can be told apart from 0. For example, rotation="0"
        /// is still written.
        /// </summary>
        public double? Rotation { get; set; }

        public string Text { get; set; }

        /// <summary>
        /// Nullable for the same reason: visible="false" produces "visible": false rather than
        /// being dropped.
        /// </summary>
        public bool? Visible { get; set; }

        /// <summary>
        /// Not bound from an attribute. RestrictChildren limits the child tags to border, margin
        /// and padding, matching the three properties here.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartXAxisPlotBandLabelBorderSettingsTagHelper Border { get; set; }

        [HtmlAttributeNotBound]
        public ChartXAxisPlotBandLabelMarginSettingsTagHelper Margin { get; set; }

        [HtmlAttributeNotBound]
        public ChartXAxisPlotBandLabelPaddingSettingsTagHelper Padding { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Align.HasValue())
            {
                result["align"] = Align;
            }

            if (Background.HasValue())
            {
                result["background"] = Background;
            }

            if (Color.HasValue())
            {
                result["color"] = Color;
            }

            if (Font.HasValue())
            {
                result["font"] = Font;
            }

            if (Position.HasValue())
            {
                result["position"] = Position;
            }

            // Nullable values are tested with HasValue rather than by content, so zero and false
            // pass the check. Strings go through the HasValue() extension instead.
            if (Rotation.HasValue)
            {
                result["rotation"] = Rotation;
            }

            if (Text.HasValue())
            {
                result["text"] = Text;
            }

            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            // A border object that returns an empty dictionary writes no border key. One that has
            // options is nested whole under border, and margin and padding follow the same rule.
            if (Border != null)
            {
                var borderSettings = Border.Serialize();

                if (borderSettings.Any())
                {
                    result["border"] = borderSettings;
                }
            }

            if (Margin != null)
            {
                var marginSettings = Margin.Serialize();

                if (marginSettings.Any())
                {
                    result["margin"] = marginSettings;
                }
            }

            if (Padding != null)
            {
                var paddingSettings = Padding.Serialize();

                if (paddingSettings.Any())
                {
                    result["padding"] = paddingSettings;
                }
            }

            return result;
        }
    }
}
