/*
 * Renders a kendo-drawer tag as a div that holds the tag's inner markup, and emits a Drawer
 * initialization script. ProcessAsync runs the children first and captures their output in
 * content, then the base writes the widget. The options come from SerializeSettings and
 * SerializeEvents, each adding a key only for a value that was given. Items is not bound from
 * attributes and is written only when it holds entries.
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
    /// The tag helper of the Drawer: an element holding the tag's content, and its items.
    /// </summary>
    [HtmlTargetElement("kendo-drawer")]
    public class DrawerTagHelper : TagHelperBase
    {
        public string ExpandMode { get; set; }

        /// <summary>
        /// Captured child markup; WriteHtml puts it inside the div, so ProcessAsync must set it
        /// before the widget is written.
        /// </summary>
        private IHtmlContent content;

        public DrawerTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public string Mode { get; set; }

        public string Position { get; set; }

        public bool? Mini { get; set; }

        public bool? SwipeToOpen { get; set; }

        public bool? AutoCollapse { get; set; }

        public bool? Navigatable { get; set; }

        /// <summary>
        /// Written to the options as a number, e.g. 240 rather than a string such as "240px".
        /// </summary>
        public double? Width { get; set; }

        public string Template { get; set; }

        /// <summary>
        /// Not bound from attributes; stays null unless assigned, and SerializeSettings skips it
        /// when it is null or empty.
        /// </summary>
        [HtmlAttributeNotBound]
        public DrawerItemsTagHelper Items { get; set; }

        public string OnHide { get; set; }

        public string OnShow { get; set; }

        public string OnItemClick { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            content = await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Replaces whatever content the output had with the captured child markup.
            output.Content.SetHtmlContent(content);
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Drawer", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            // Each event key is added only when its attribute has a value, and its value is the
            // handler built by CreateHandler, not the raw string.
            if (OnHide.HasValue())
            {
                events["hide"] = CreateHandler(OnHide);
            }

            if (OnShow.HasValue())
            {
                events["show"] = CreateHandler(OnShow);
            }

            if (OnItemClick.HasValue())
            {
                events["itemClick"] = CreateHandler(OnItemClick);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (Mode.HasValue())
            {
                settings["mode"] = Mode;
            }

            if (Position.HasValue())
            {
                settings["position"] = Position;
            }

            // Nullable flags are tested with HasValue, so mini=false is written as false, while
            // leaving the attribute off omits the key.
            if (Mini.HasValue)
            {
                settings["mini"] = Mini;
            }

            if (SwipeToOpen.HasValue)
            {
                settings["swipeToOpen"] = SwipeToOpen;
            }

            if (AutoCollapse.HasValue)
            {
                settings["autoCollapse"] = AutoCollapse;
            }

            if (Navigatable.HasValue)
            {
                settings["navigatable"] = Navigatable;
            }

            if (Width.HasValue)
            {
                settings["width"] = Width;
            }

            if (Template.HasValue())
            {
                settings["template"] = Template;
            }

            if (Items != null && Items.Any())
            {
                // Each item serializes itself, and the list follows the collection's enumeration
                // order.
                settings["items"] = Items.Select(item => item.Serialize()).ToList();
            }

            if (ExpandMode.HasValue())
            {
                settings["expandMode"] = ExpandMode;
            }

            return settings;
        }
    }
}
