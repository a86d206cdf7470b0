/*
 * Collects a category axis title's text, styling, visibility, position and an optional visual
 * callback, plus nested border, margin and padding child tags, and serializes them into one
 * options dictionary. AddSelfToParent assigns this instance as Title on the enclosing
 * ChartCategoryAxisTagHelper, and the child tags in turn set Border, Margin and Padding on this
 * instance. Serialize calls SerializeSettings and then adds the visual handler, while
 * SerializeSettings calls each child's Serialize.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;

using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("chart-category-axis-item-title", ParentTag = "category-axis-item", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("border", "margin", "padding")]
    [SuppressTagRendering]
    public class ChartCategoryAxisTitleSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Unlike the other properties, Visual is not read by SerializeSettings, so only Serialize
        /// emits it.
        /// </summary>
        public string Visual { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Leaves the title unattached when no ChartCategoryAxisTagHelper is present in
        /// context.Items.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentTagType = typeof(ChartCategoryAxisTagHelper);

            if (context.Items.ContainsKey(parentTagType))
            {
                (context.Items[parentTagType] as ChartCategoryAxisTagHelper).Title = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var result = SerializeSettings();

            if (Visual?.HasValue() == true)
            {
                // The string goes through CreateHandler from the base class instead of being
                // stored as plain text.
                result["visual"] = CreateHandler(Visual);
            }

            return result;
        }

        public string Background { get; set; }

        /// <summary>
        /// Border, Margin and Padding are filled by child tags through their AddSelfToParent, not
        /// by attributes, hence HtmlAttributeNotBound.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartCategoryAxisTitleBorderSettingsTagHelper Border { get; set; }

        public string Color { get; set; }

        public string Font { get; set; }

        [HtmlAttributeNotBound]
        public ChartCategoryAxisTitleMarginSettingsTagHelper Margin { get; set; }

        [HtmlAttributeNotBound]
        public ChartCategoryAxisTitlePaddingSettingsTagHelper Padding { get; set; }

        public double? Rotation { get; set; }

        public string Text { get; set; }

        public bool? Visible { get; set; }

        public ChartAxisTitlePosition? Position { get; set; }  

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Background?.HasValue() == true)
            {
                result["background"] = Background;
            }

            // A child whose own settings are all unset serializes to an empty dictionary and is
            // skipped, so an empty border tag adds no "border" key.
            if (Border != null)
            {
                var borderSettings = Border.Serialize();
                if (borderSettings.Any())
                {
                    result["border"] = borderSettings;
                }
            }

            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }

            if (Font?.HasValue() == true)
            {
                result["font"] = Font;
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

            if (Rotation.HasValue)
            {
                result["rotation"] = Rotation;
            }

            if (Text?.HasValue() == true)
            {
                result["text"] = Text;
            }

            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            // Position, like DashType on the border, goes through the Serialize extension rather
            // than being stored as the enum.
            if (Position.HasValue)
            {
                result["position"] = Position.Serialize();
            }

            return result;
        }
    }
}
