/*
 * Gathers the image editor's toolbar from its attributes and its items and overflow children, and
 * registers itself as the editor's Toolbar. The editor calls Serialize, which returns either the
 * literal false or a dictionary of the parts that were set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The toolbar of the image editor: its items and overflow children, or false when switched
    /// off.
    /// </summary>
    [HtmlTargetElement("toolbar", ParentTag = "kendo-imageeditor", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("items", "overflow")]
    [SuppressTagRendering]
    public class ImageEditorToolbarSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ImageEditorTagHelper);

            // With no image editor in the context, the toolbar is dropped.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ImageEditorTagHelper).Toolbar = this;
            }
        }

        public bool? Enabled { get; set; }

        public string OnClick { get; set; }

        [HtmlAttributeNotBound]
        public ImageEditorToolbarSettingsItemsTagHelper Items { get; set; }

        [HtmlAttributeNotBound]
        public ImageEditorToolbarOverflowSettingsTagHelper Overflow { get; set; }

        public object Serialize()
        {
            // Switching the toolbar off takes precedence: items, overflow and click are ignored,
            // and false is returned for the editor to write as is.
            if (Enabled == false)
            {
                return false;
            }

            var settings = new Dictionary<string, object>();

            if (Items != null && Items.Any())
            {
                // Each item serializes itself, in the collection's order. An empty collection
                // writes no "items" key.
                settings["items"] = Items.Select(i => i.Serialize()).ToList();
            }

            var overflow = Overflow?.Serialize();
            // An overflow tag whose settings are empty is left out.
            if (overflow != null && overflow.Any())
            {
                settings["overflow"] = overflow;
            }

            if (OnClick.HasValue())
            {
                settings["click"] = CreateHandler(OnClick);
            }

            // With nothing set the dictionary is empty, and the editor then writes no toolbar key.
            return settings;
        }
    }
}
