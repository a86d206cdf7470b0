/*
 * Collects the text and encoding options for a map layer's attribution from an attribution tag
 * nested in a layer tag, and passes itself to the enclosing layer tag helper instead of producing
 * markup. Serialization adds only the options that were set to a settings dictionary with
 * lowercase keys.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("attribution", ParentTag = "layer", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class MapLayerAttributionSettingsTagHelper : TagHelperChildBase
    {
        public string Text { get; set; }
        public bool? Encoded { get; set; }
        public MapLayerAttributionSettingsTagHelper()
        {
        }
        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(MapLayerTagHelper);
            // If no layer tag helper is stored under its type in the context items, nothing is
            // assigned and these settings reach no parent.
            if (context.Items.ContainsKey(parentType)) {
                (context.Items[parentType] as MapLayerTagHelper).Attribution = this;
            }
        }
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();
            if (Text?.HasValue() == true)
            {
                settings["text"] = Text;
            }
            // A null Encoded leaves the key out, but false is kept, so Encoded = false yields
            // "encoded": false.
            if (Encoded.HasValue)
            {
                settings["encoded"] = Encoded;
            }
            return settings;
        }
    }
}
