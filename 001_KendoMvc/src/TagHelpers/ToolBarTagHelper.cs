/*
 * Renders a toolbar as an empty div with the generated id and name, then emits a script that
 * initializes the client ToolBar widget on that div. ProcessAsync awaits the child content before
 * base processing, so the unbound Overflow and Items properties can be filled first;
 * SerializeSettings then reads them. Options and event handlers are written only when they are
 * set, so unset attributes leave the widget's defaults in place.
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
    /// The tag helper of the ToolBar: an element and its items.
    /// </summary>
    [HtmlTargetElement("kendo-toolbar")]
    public class ToolBarTagHelper : TagHelperBase, IOverflowSettingsContainer
    {
        public ToolBarTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public bool? Resizable { get; set; }

        public bool? Navigatable { get; set; }

        public ComponentSize? Size { get; set; }

        public FillMode? FillMode { get; set; }

        [HtmlAttributeNotBound]
        public ToolBarOverflowSettingsTagHelper Overflow { get; set; }

        [HtmlAttributeNotBound]
        public ToolBarItemsTagHelper Items { get; set; }

        public string OnClick { get; set; }

        public string OnToggle { get; set; }

        public string OnOpen { get; set; }

        public string OnClose { get; set; }

        public string OnOverflowOpen { get; set; }

        public string OnOverflowClose { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // The id must exist before GenerateTag, which receives Id and Name to build the div's
            // attributes.
            GenerateId(output);
            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Clearing the content keeps the child tags' markup out of the div; the children ran
            // only for the settings they record.
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            // Selector points at the div written by WriteHtml, so the script initializes on this
            // element.
            return Initializer.Initialize(Selector, "ToolBar", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            // Each event key is added only when its attribute has a value; with no handlers set
            // the dictionary is empty.
            if (OnClick.HasValue())
            {
                events["click"] = CreateHandler(OnClick);
            }

            if (OnToggle.HasValue())
            {
                events["toggle"] = CreateHandler(OnToggle);
            }

            if (OnOpen.HasValue())
            {
                events["open"] = CreateHandler(OnOpen);
            }

            if (OnClose.HasValue())
            {
                events["close"] = CreateHandler(OnClose);
            }

            if (OnOverflowOpen.HasValue())
            {
                events["overflowOpen"] = CreateHandler(OnOverflowOpen);
            }

            if (OnOverflowClose.HasValue())
            {
                events["overflowClose"] = CreateHandler(OnOverflowClose);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // Starts from the base settings, so any key written below replaces a base value of the
            // same name.
            var settings = base.SerializeSettings();

            if (Resizable.HasValue)
            {
                settings["resizable"] = Resizable;
            }

            if (Navigatable.HasValue)
            {
                settings["navigatable"] = Navigatable;
            }

            if (Size.HasValue)
            {
                settings["size"] = Size.Serialize();
            }

            if (FillMode.HasValue)
            {
                settings["fillMode"] = FillMode.Serialize();
            }

            if (Overflow != null)
            {
                // An overflow tag with nothing set serializes empty and writes no "overflow" key.
                var overflowJson = Overflow.Serialize();
                if (overflowJson.Any())
                {
                    settings["overflow"] = overflowJson;
                }
            }

            if (Items != null && Items.Any())
            {
                // Items are serialized in the order they are enumerated; an empty item collection
                // writes no "items" key.
                settings["items"] = Items.Select(item => item.Serialize()).ToList();
            }

            return settings;
        }
    }
}
