/*
 * Renders a kendo-treeview tag as an empty div and builds the client TreeView script from its
 * attributes and its treeview-item children. ProcessAsync lets the children run first, and each
 * top-level item adds itself to Items. SerializeSettings then writes those items, each serialized
 * with its own nested items, as an inline dataSource. SerializeEvents turns the event attributes
 * into client handlers.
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
    /// The tag helper of the TreeView: an element and its nested items.
    /// </summary>
    [HtmlTargetElement("kendo-treeview")]
    public class TreeViewTagHelper : ItemsCollectionTagHelperBase
    {
        public bool? AutoScroll { get; set; }

        public TreeViewTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public bool? Checkboxes { get; set; }

        public bool? DragAndDrop { get; set; }

        public bool? LoadOnDemand { get; set; }

        public string OnSelect { get; set; }

        public string OnCheck { get; set; }

        public string OnExpand { get; set; }

        public string OnCollapse { get; set; }

        /// <summary>
        /// Filled only by the top-level item tags; it is not bound from an attribute.
        /// </summary>
        [HtmlAttributeNotBound]
        public List<TreeViewItemTagHelper> Items { get; } = new List<TreeViewItemTagHelper>();

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Clearing sets the content explicitly, so the markup of the child item tags is not
            // written inside the div; the items reach the client only through the script.
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "TreeView", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            // Only the handlers that were given go into the dictionary, and CreateHandler wraps
            // each attribute value.
            var events = new Dictionary<string, object>();

            if (OnSelect.HasValue())
            {
                events["select"] = CreateHandler(OnSelect);
            }

            if (OnCheck.HasValue())
            {
                events["check"] = CreateHandler(OnCheck);
            }

            if (OnExpand.HasValue())
            {
                events["expand"] = CreateHandler(OnExpand);
            }

            if (OnCollapse.HasValue())
            {
                events["collapse"] = CreateHandler(OnCollapse);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            // An explicit false is written; an unset flag leaves its key out.
            if (Checkboxes.HasValue)
            {
                settings["checkboxes"] = Checkboxes;
            }

            if (DragAndDrop.HasValue)
            {
                settings["dragAndDrop"] = DragAndDrop;
            }

            if (LoadOnDemand.HasValue)
            {
                settings["loadOnDemand"] = LoadOnDemand;
            }

            if (Items.Any())
            {
                // The items become a plain list of dictionaries under dataSource; with no item
                // tags, the key is absent.
                settings["dataSource"] = Items.Select(item => item.Serialize()).ToList();
            }

            if (AutoScroll.HasValue)
            {
                settings["autoScroll"] = AutoScroll;
            }

            return settings;
        }
    }
}
