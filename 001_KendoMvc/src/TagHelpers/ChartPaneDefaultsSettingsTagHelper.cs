/*
 * Holds the options that panes start from and assigns itself to the PaneDefaults property of the
 * ChartTagHelper found in the shared context items. Border and Margin are not bound from
 * attributes. Serialize writes them under border and margin only when their own Serialize returns
 * keys, along with any background, clip and height that were set.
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
    /// The options every pane of the chart starts from. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("pane-defaults", ParentTag = "kendo-chart", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("pane-defaults", ParentTag = "kendo-stockchart", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartPaneDefaultsSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartTagHelper);

            // Without a ChartTagHelper entry in context.Items, nothing is assigned and the tag has
            // no effect on the parent.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartTagHelper).PaneDefaults = this;
            }
        }

        public string Background { get; set; }

        /// <summary>
        /// Clip is nullable so that false can be written explicitly, while null leaves the key out.
        /// </summary>
        public bool? Clip { get; set; }

        public double? Height { get; set; }

        [HtmlAttributeNotBound]
        public ChartPaneDefaultsBorderSettingsTagHelper Border { get; set; }

        [HtmlAttributeNotBound]
        public ChartPaneDefaultsMarginSettingsTagHelper Margin { get; set; }

        /// <summary>
        /// Keys appear in the order of the checks: background, clip, height, border, margin.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Background.HasValue())
            {
                result["background"] = Background;
            }

            if (Clip.HasValue)
            {
                result["clip"] = Clip;
            }

            if (Height.HasValue)
            {
                result["height"] = Height;
            }

            // Border and margin follow the same rule: a child with no set options gives an empty
            // dictionary, and the key is left out.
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

            return result;
        }
    }
}
