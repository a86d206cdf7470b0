/*
 * Renders an expansion panel as a div that holds the tag's inner markup, along with the client
 * ExpansionPanel initialization. ProcessAsync captures the child content before the base
 * processing runs, and WriteHtml places that captured content inside the div. Settings and events
 * go into the script only for attributes that were given.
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
    /// The tag helper of the ExpansionPanel: an element holding the tag's content.
    /// </summary>
    [HtmlTargetElement("kendo-expansionpanel")]
    public class ExpansionPanelTagHelper : TagHelperBase
    {
        /// <summary>
        /// Inner markup captured in ProcessAsync and written as the div's content by WriteHtml.
        /// </summary>
        private IHtmlContent content;

        public ExpansionPanelTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public string Title { get; set; }

        public string SubTitle { get; set; }

        public bool? Expanded { get; set; }

        public bool? Disabled { get; set; }

        public bool? Toggleable { get; set; }

        public string OnExpand { get; set; }

        public string OnCollapse { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            content = await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            // The generator supplies the div's id and name attributes, which are merged into the
            // output. The div keeps both start and end tags so that the captured content sits
            // inside it.
            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.Content.SetHtmlContent(content);
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "ExpansionPanel", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            // The expand and collapse handlers are added only when their attributes have values;
            // with neither set, the events dictionary is empty.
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

            if (Title.HasValue())
            {
                settings["title"] = Title;
            }

            if (SubTitle.HasValue())
            {
                settings["subTitle"] = SubTitle;
            }

            // These three flags are written whenever they were set, so expanded="false" sends an
            // explicit false rather than leaving the key out.
            if (Expanded.HasValue)
            {
                settings["expanded"] = Expanded;
            }

            if (Disabled.HasValue)
            {
                settings["disabled"] = Disabled;
            }

            if (Toggleable.HasValue)
            {
                settings["toggleable"] = Toggleable;
            }

            return settings;
        }
    }
}
