/*
 * Renders a context menu as an empty ul plus a ContextMenu initialization script whose options
 * carry the menu items. ProcessAsync awaits the child tags, then awaits
 * MenuTagHelper.BindItemsAsync with BindTo, and only then runs the base processing, so whatever
 * those steps place in Items is there before SerializeSettings reads it. Items go into the
 * dataSource option in list order. Targeting, opening, closing and orientation settings and the
 * select, open and close handlers go in only when given.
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
    /// The tag helper of the ContextMenu: a list element shown over its target, and its nested items.
    /// </summary>
    [HtmlTargetElement("kendo-contextmenu")]
    public class ContextMenuTagHelper : TagHelperBase
    {
        public MenuDirection? Direction { get; set; }

        public bool? OpenOnClick { get; set; }

        public ContextMenuTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public string Target { get; set; }

        public string Filter { get; set; }

        public string ShowOn { get; set; }

        public bool? AlignToAnchor { get; set; }

        public ContextMenuOrientation? Orientation { get; set; }

        public bool? CloseOnClick { get; set; }

        public int? HoverDelay { get; set; }

        public string OnSelect { get; set; }

        public string OnOpen { get; set; }

        public string OnClose { get; set; }

        /// <summary>
        /// Items made from these models after the nested menu-item tags.
        /// </summary>
        public IEnumerable<MenuItemBase> BindTo { get; set; }

        /// <summary>
        /// This is a read-only list whose order becomes the order of the dataSource entries.
        /// </summary>
        [HtmlAttributeNotBound]
        public List<MenuItemTagHelper> Items { get; } = new List<MenuItemTagHelper>();

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            await output.GetChildContentAsync();
            // Awaited before the base processing, so its work is done before the settings are
            // serialized.
            await MenuTagHelper.BindItemsAsync(context, ViewContext, BindTo);
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            // An empty attribute dictionary leaves the ul with only what GenerateTag builds from
            // the generated Id and the Name.
            var tag = Generator.GenerateTag("ul", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "ul";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Clearing the content keeps nested item tags from writing markup; the items reach the
            // page only through the dataSource option.
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "ContextMenu", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            // Each event is added only when its handler attribute has a value; with none set, the
            // result is an empty dictionary.
            var events = new Dictionary<string, object>();

            if (OnSelect.HasValue())
            {
                events["select"] = CreateHandler(OnSelect);
            }

            if (OnOpen.HasValue())
            {
                events["open"] = CreateHandler(OnOpen);
            }

            if (OnClose.HasValue())
            {
                events["close"] = CreateHandler(OnClose);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // Base settings come first, so a key set below replaces any base value of the same
            // name.
            var settings = base.SerializeSettings();

            if (Target.HasValue())
            {
                settings["target"] = Target;
            }

            if (Filter.HasValue())
            {
                settings["filter"] = Filter;
            }

            if (ShowOn.HasValue())
            {
                settings["showOn"] = ShowOn;
            }

            if (AlignToAnchor.HasValue)
            {
                settings["alignToAnchor"] = AlignToAnchor;
            }

            if (Orientation.HasValue)
            {
                settings["orientation"] = Orientation.Serialize();
            }

            if (CloseOnClick.HasValue)
            {
                settings["closeOnClick"] = CloseOnClick;
            }

            if (HoverDelay.HasValue)
            {
                settings["hoverDelay"] = HoverDelay;
            }

            // No dataSource key is sent for an empty list; otherwise each item's own Serialize
            // result becomes one entry, so two items give a two-element list.
            if (Items.Any())
            {
                settings["dataSource"] = Items.Select(item => item.Serialize()).ToList();
            }

            if (Direction.HasValue)
            {
                settings["direction"] = Direction.Serialize();
            }

            if (OpenOnClick.HasValue)
            {
                settings["openOnClick"] = OpenOnClick;
            }

            return settings;
        }
    }
}
