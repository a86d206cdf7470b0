/*
 * Gathers the marker options of a legend item and attaches itself to the enclosing legend-item
 * helper as Markers. In Init it enters itself into the context items so that a nested border tag
 * can set its Border. Serialize combines the plain attributes, the handler alternatives and the
 * border child's output into one dictionary and leaves out anything unset. Its members mirror
 * those of the highlight markers helper, but it takes a different parent and border type.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [RestrictChildren("border")]
    [HtmlTargetElement("markers", ParentTag = "legend-item", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartSeriesDefaultsLegendItemMarkersSettingsTagHelper : TagHelperChildBase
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
            // The nested legend-item markers border looks up this type in context.Items; without
            // this entry it cannot attach and its settings are lost.
            AddSelfToContext(context);
            base.Init(context);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Without a legend-item helper in the context items, this instance stays unattached.
            var parentType = typeof(ChartSeriesDefaultsLegendItemSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                ((ChartSeriesDefaultsLegendItemSettingsTagHelper)context.Items[parentType]).Markers = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        #region Properties

        public string Background { get; set; }
        public string BackgroundHandler { get; set; }
        [HtmlAttributeNotBound]
        public ChartSeriesDefaultsLegendItemMarkersBorderSettingsTagHelper Border { get; set; }
        public double? BorderRadius { get; set; }
        public bool? Visible { get; set; }
        public string VisibleHandler { get; set; }
        public string Visual { get; set; }
        public ChartMarkerShape? Type { get; set; }
        public string TypeHandler { get; set; }

        #endregion

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // Handler properties take precedence: BackgroundHandler over Background,
            // VisibleHandler over Visible and TypeHandler over Type. For example, with Type set
            // and TypeHandler "pickShape", only the handler is written under "type".
            if (BackgroundHandler?.HasValue() == true)
            {
                result["background"] = CreateHandler(BackgroundHandler);
            }
            else if (Background?.HasValue() == true)
            {
                result["background"] = Background;
            }
            if (Border != null)
            {
                var border = Border.Serialize();
                if (border.Any())
                {
                    result["border"] = border;
                }
            }
            // A BorderRadius of 0 is still written; only null is skipped.
            if (BorderRadius.HasValue)
            {
                result["borderRadius"] = BorderRadius;
            }
            if (VisibleHandler?.HasValue() == true)
            {
                result["visible"] = CreateHandler(VisibleHandler);
            }
            else if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }
            // Visual is always treated as a handler name and is never written as plain text.
            if (Visual?.HasValue() == true)
            {
                result["visual"] = CreateHandler(Visual);
            }
            if (TypeHandler?.HasValue() == true)
            {
                result["type"] = CreateHandler(TypeHandler);
            }
            else if (Type.HasValue)
            {
                result["type"] = Type.Serialize();
            }

            return result;
        }
    }
}
