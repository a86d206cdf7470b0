/*
 * Builds the highlight options of a legend item from a visible flag and an optional markers child,
 * and attaches itself to the enclosing legend-item helper as Highlight. Init registers it in the
 * context items so the markers child can find it by this type.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [RestrictChildren("markers")]
    [HtmlTargetElement("highlight", ParentTag = "legend-item", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartSeriesDefaultsLegendItemHighlightSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// In the context items before any tag helper on the same element renders the children.
        /// </summary>
        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // If no legend-item helper is in the context items, the assignment is skipped without
            // any error.
            var parentType = typeof(ChartSeriesDefaultsLegendItemSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                ((ChartSeriesDefaultsLegendItemSettingsTagHelper)context.Items[parentType]).Highlight = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        #region Properties

        [HtmlAttributeNotBound]
        public ChartSeriesDefaultsLegendItemHighlightMarkersSettingsTagHelper Markers { get; set; }
        public bool? Visible { get; set; }

        #endregion

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // A markers child that serializes to nothing adds no "markers" key, which leaves
            // Visible as the only possible entry.
            if (Markers != null)
            {
                var markers = Markers.Serialize();
                if (markers.Any())
                {
                    result["markers"] = markers;
                }
            }
            // False is written as well as true; only null is left out.
            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            return result;
        }
    }
}
