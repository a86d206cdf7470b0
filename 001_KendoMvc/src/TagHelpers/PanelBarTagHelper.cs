/*
 * Renders a PanelBar as a ul element and builds its initialization script. Nested panelbar-item
 * tags fill Items, and a messages child fills Messages. ProcessAsync awaits the child content
 * before the base processing, so both are in place. SerializeSettings sends the item tree as
 * "dataSource", along with the expand mode and any non-empty messages. The events dictionary holds
 * only the select, expand and collapse handlers that were given.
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
    /// The tag helper of the PanelBar: a list element and its nested items.
    /// </summary>
    [HtmlTargetElement("kendo-panelbar")]
    public class PanelBarTagHelper : ItemsCollectionTagHelperBase
    {
        [HtmlAttributeNotBound]
        public PanelBarMessagesSettings Messages { get; } = new PanelBarMessagesSettings();

        public PanelBarTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public PanelBarExpandMode? ExpandMode { get; set; }

        public string OnSelect { get; set; }

        public string OnExpand { get; set; }

        public string OnCollapse { get; set; }

        [HtmlAttributeNotBound]
        public List<PanelBarItemTagHelper> Items { get; } = new List<PanelBarItemTagHelper>();

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            // The generator builds a ul tag from Id and Name with no extra attributes. Its
            // attributes are then merged into the output, which is turned into an empty ul.
            var tag = Generator.GenerateTag("ul", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "ul";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "PanelBar", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnSelect.HasValue())
            {
                events["select"] = CreateHandler(OnSelect);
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

            if (ExpandMode.HasValue)
            {
                settings["expandMode"] = ExpandMode.Serialize();
            }

            if (Items.Any())
            {
                // Top-level items are serialized recursively, each with its nested "items", and
                // written as the "dataSource" list. With no items, the key is left out.
                settings["dataSource"] = Items.Select(item => item.Serialize()).ToList();
            }

            // Messages is converted by ToJson, and the "messages" key is added only when at least
            // one entry results.
            var messages = Messages.ToJson();
            if (messages.Count > 0)
            {
                settings["messages"] = messages;
            }

            return settings;
        }
    }
}
