/*
 * Models one treeview-item tag, which renders nothing itself and only records its options. When it
 * runs, AddSelfToParent attaches it to the enclosing item if the context holds one, and otherwise
 * to the TreeView tag, so nested tags build a tree of these objects. Serialize turns an item into
 * a dictionary of only the options that were set, and recurses into Items to give the nested items
 * lists that the widget's dataSource takes.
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
    /// One item of a TreeView tag, with the items nested in it.
    /// </summary>
    [HtmlTargetElement("treeview-item", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class TreeViewItemTagHelper : TagHelperCollectionItemBase
    {
        public string Id { get; set; }

        public string Text { get; set; }

        public string Url { get; set; }

        public bool? Expanded { get; set; }

        public bool? Checked { get; set; }

        public bool? Enabled { get; set; }

        public bool? Selected { get; set; }

        [HtmlAttributeNotBound]
        public TreeViewItemIconSettingsTagHelper IconSettings { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        [HtmlAttributeNotBound]
        public List<TreeViewItemTagHelper> Items { get; } = new List<TreeViewItemTagHelper>();

        /// <summary>
        /// Context items are looked up by type. The item key is checked first so that an item
        /// inside another item lands in that item's list, not the widget's. With neither key
        /// present, the item is attached nowhere and drops out of the output.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // A nested item joins the item around it; a top-level item joins the widget.
            if (context.Items.ContainsKey(typeof(TreeViewItemTagHelper)))
            {
                (context.Items[typeof(TreeViewItemTagHelper)] as TreeViewItemTagHelper).Items.Add(this);
            }
            else if (context.Items.ContainsKey(typeof(TreeViewTagHelper)))
            {
                (context.Items[typeof(TreeViewTagHelper)] as TreeViewTagHelper).Items.Add(this);
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Id.HasValue())
            {
                settings["id"] = Id;
            }

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            if (Url.HasValue())
            {
                settings["url"] = Url;
            }

            // The flags are nullable so that an explicit false is written too; only an unset flag
            // is left out.
            if (Expanded.HasValue)
            {
                settings["expanded"] = Expanded;
            }

            if (Checked.HasValue)
            {
                settings["checked"] = Checked;
            }

            if (Enabled.HasValue)
            {
                settings["enabled"] = Enabled;
            }

            if (Selected.HasValue)
            {
                settings["selected"] = Selected;
            }

            if (IconSettings != null)
            {
                var iconSettingsJson = IconSettings.Serialize();
                // An icon tag whose serialization is empty adds no icon key.
                if (iconSettingsJson.Any())
                {
                    settings["icon"] = iconSettingsJson;
                }
            }

            if (Items.Any())
            {
                // Each child serializes its own children in turn. An item with one child that has
                // one grandchild yields an items list holding one entry, whose own items list
                // holds the grandchild.
                settings["items"] = Items.Select(item => item.Serialize()).ToList();
            }

            return settings;
        }
    }
}
