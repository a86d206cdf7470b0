/*
 * Collects item animation settings for panel bar and tree view tags and hands them to the parent
 * items collection. Nested in kendo-panelbar or kendo-treeview, it sets itself as Animation on
 * each ItemsCollectionTagHelperBase found in context.Items. Serialize later builds the collapse
 * and expand options from the Collapse and Expand children.
 */
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

using System;
using System.Collections.Generic;
using System.Text.Encodings.Web;
using System.Linq;
using System.Threading.Tasks;
using System.Reflection;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("animation", ParentTag = "kendo-panelbar")]
    [HtmlTargetElement("animation", ParentTag = "kendo-treeview")]
    [SuppressTagRendering]
    public class ItemsAnimationSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Not read by Serialize here, so it adds nothing to the output of that method.
        /// </summary>
        public bool? Enabled { get; set; }

        public ItemsAnimationCollapseSettingsTagHelper Collapse { get; set; }

        public ItemsAnimationExpandSettingsTagHelper Expand { get; set; }

        public ItemsAnimationSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Every item value whose runtime type derives from ItemsCollectionTagHelperBase is
            // fetched by that type as key and given this instance.
            Type itemsCollectionType = typeof(ItemsCollectionTagHelperBase);

            foreach (var key in context.Items.Values)
            {
                var type = key.GetType();
                if (itemsCollectionType.IsAssignableFrom(type))
                {
                    (context.Items[type] as ItemsCollectionTagHelperBase).Animation = this;
                }
            }
        }

        /// <summary>
        /// Returns only the non-empty collapse and expand sections. With neither child set, or both
        /// serializing empty, the result is an empty dictionary.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Collapse != null)
            {
                var collapseSettings = Collapse.Serialize();

                if (collapseSettings.Any())
                {
                    settings["collapse"] = collapseSettings;
                }
            }

            if (Expand != null)
            {
                var expandSettings = Expand.Serialize();

                if (expandSettings.Any())
                {
                    settings["expand"] = expandSettings;
                }
            }

            return settings;
        }
    }
}
