/*
 * Describes one placeholder in a SkeletonContainer grid: its column and row position and span, and
 * its shape. The item adds itself to the enclosing items tag helper. Serialize writes only the
 * values that were set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// One placeholder of a SkeletonContainer grid tag.
    /// </summary>
    [HtmlTargetElement("item", ParentTag = "items", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class SkeletonContainerGridSettingsItemTagHelper : TagHelperCollectionItemBase
    {
        public int? ColStart { get; set; }

        public int? ColSpan { get; set; }

        public int? RowStart { get; set; }

        public int? RowSpan { get; set; }

        public SkeletonContainerItemShape? Shape { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // When the items tag helper is not in context.Items, the item is not attached anywhere
            // and nothing is serialized for it.
            if (context.Items.ContainsKey(typeof(SkeletonContainerGridSettingsItemsTagHelper)))
            {
                (context.Items[typeof(SkeletonContainerGridSettingsItemsTagHelper)] as SkeletonContainerGridSettingsItemsTagHelper).Add(this);
                return;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            // Each value is optional. For example, ColStart = 1 and ColSpan = 2 alone give
            // {"colStart": 1, "colSpan": 2}.
            if (ColStart.HasValue)
            {
                settings["colStart"] = ColStart;
            }

            if (ColSpan.HasValue)
            {
                settings["colSpan"] = ColSpan;
            }

            if (RowStart.HasValue)
            {
                settings["rowStart"] = RowStart;
            }

            if (RowSpan.HasValue)
            {
                settings["rowSpan"] = RowSpan;
            }

            if (Shape.HasValue)
            {
                // The shape is converted with Serialize rather than stored as the raw enum value.
                settings["shape"] = Shape.Serialize();
            }

            return settings;
        }
    }
}
