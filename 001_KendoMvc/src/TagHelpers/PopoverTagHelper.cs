/*
 * Configures a client Popover on an element already on the page, and writes no markup of its own.
 * ProcessAsync runs the children first, so an actions tag can set Actions. The base processing
 * then calls WriteHtml and builds the initialization script. The script targets For when it is
 * given, and otherwise Selector. SerializeSettings writes only the options that were set, and each
 * action is serialized to its own object.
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
    /// The tag helper of the Popover: no element of its own, set up on the element it is for.
    /// </summary>
    [HtmlTargetElement("kendo-popover")]
    public class PopoverTagHelper : TagHelperBase
    {
        public string Width { get; set; }

        public string Height { get; set; }

        public PopoverTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public string For { get; set; }

        public string Filter { get; set; }

        public string Header { get; set; }

        public string Body { get; set; }

        public string Position { get; set; }

        public string ShowOn { get; set; }

        public int? Offset { get; set; }

        public string ActionsLayout { get; set; }

        public string OnShow { get; set; }

        public string OnHide { get; set; }

        [HtmlAttributeNotBound]
        public PopoverActionsTagHelper Actions { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // Still called although no element is written, so Id is produced the same way as for
            // other widgets.
            GenerateId(output);
            // No element of its own: the widget is set up on an element already on the page.
            output.TagName = null;
            // Drops the child content, so the actions tags inside kendo-popover leave nothing in
            // the page.
            output.Content.Clear();
        }

        protected override string GetInitializationScript()
        {
            // For wins over Selector. For example, for="#info" attaches the popover to that
            // element, and with For empty the widget is initialized on Selector.
            return Initializer.Initialize(For.HasValue() ? For : Selector, "Popover", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            // Show and hide handlers are written only when they name a function.
            var events = new Dictionary<string, object>();

            if (OnShow.HasValue())
            {
                events["show"] = CreateHandler(OnShow);
            }

            if (OnHide.HasValue())
            {
                events["hide"] = CreateHandler(OnHide);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (Filter.HasValue())
            {
                settings["filter"] = Filter;
            }

            if (Header.HasValue())
            {
                settings["header"] = Header;
            }

            if (Body.HasValue())
            {
                settings["body"] = Body;
            }

            if (Position.HasValue())
            {
                settings["position"] = Position;
            }

            if (ShowOn.HasValue())
            {
                settings["showOn"] = ShowOn;
            }

            if (Offset.HasValue)
            {
                // Offset is stored as the nullable. HasValue was checked, so it is never null
                // here.
                settings["offset"] = Offset;
            }

            if (ActionsLayout.HasValue())
            {
                settings["actionsLayout"] = ActionsLayout;
            }

            // An actions tag with no action children writes no actions key. Otherwise each action
            // becomes its own settings object, in tag order.
            if (Actions != null && Actions.Any())
            {
                settings["actions"] = Actions.Select(item => item.Serialize()).ToList();
            }

            // Width and Height are written as the given strings, for example "200px", with no
            // conversion.
            if (Width.HasValue())
            {
                settings["width"] = Width;
            }

            if (Height.HasValue())
            {
                settings["height"] = Height;
            }

            return settings;
        }
    }
}
