/*
 * Gathers the settings of a highlight element inside a legend item: its Visible attribute plus a
 * markers child that attaches itself to Markers. Init registers the instance in the context items
 * so that the markers child can locate it by type. AddSelfToParent then assigns the instance to
 * the legend item's Highlight property. SerializeSettings returns only the keys that were actually
 * set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Razor.TagHelpers;

using Kendo.Mvc.Extensions;


using Kendo.Mvc.UI;


using Kendo.Mvc.Infrastructure;



namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Matches highlight directly under legend-item, and RestrictChildren allows markers as its
    /// only child element.
    /// </summary>
    [HtmlTargetElement("highlight", ParentTag = "legend-item", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("markers")]
    [SuppressTagRendering]
    public class ChartSeriesLegendItemHighlightSettingsTagHelper : TagHelperChildBase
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

        [HtmlAttributeNotBound]
        public ChartSeriesLegendItemHighlightMarkersSettingsTagHelper Markers
        {
            get; set;
        }
        public bool? Visible
        {
            get; set;
        }

        /// <summary>
        /// If no legend item tag helper is stored under its type key, the assignment is skipped and
        /// these highlight settings are lost.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartSeriesLegendItemSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartSeriesLegendItemSettingsTagHelper).Highlight = this;
            }
        }

        public Dictionary<string, Object> Serialize() => SerializeSettings();

        internal Dictionary<string, Object> SerializeSettings()
        {
            var settings = new Dictionary<string, Object>();
            // An empty markers dictionary is left out, so a bare markers element produces no
            // "markers" key.
            if (Markers != null)
            {
                var markersSettings = Markers.Serialize();
                if (markersSettings.Any())
                {
                    settings["markers"] = markersSettings;
                }
            }
            // Visible is written whenever the attribute was given, including false. Leaving it
            // unset omits the key entirely.
            if (Visible.HasValue)
            {
                settings["visible"] = Visible;
            }
            return settings;
        }
    }
}
