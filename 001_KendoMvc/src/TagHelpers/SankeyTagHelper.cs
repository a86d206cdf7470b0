/*
 * Renders a sankey as a div with data-role sankey plus a Sankey initialization script.
 * ProcessAsync awaits the child tags first so the data child can set Data, then the base class
 * writes the div and script from WriteHtml and the Serialize overrides. The settings combine the
 * data's nodes and links with the other options that were set, and each given handler becomes an
 * event entry.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// &lt;kendo-sankey&gt;: the sankey's div and initialization script, with its &lt;data&gt; child.
    /// </summary>
    [HtmlTargetElement("kendo-sankey")]
    [RestrictChildren("data")]
    public class SankeyTagHelper : TagHelperBase
    {
        public SankeyTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public SankeyDataSettingsTagHelper Data { get; set; }

        public bool? DisableAutoLayout { get; set; }

        public bool? DisableKeyboardNavigation { get; set; }

        public string Theme { get; set; }

        public string OnLinkClick { get; set; }

        public string OnLinkEnter { get; set; }

        public string OnLinkLeave { get; set; }

        public string OnNodeClick { get; set; }

        public string OnNodeEnter { get; set; }

        public string OnNodeLeave { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting the children first lets the data tag attach itself before Serialize reads
            // Data.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            // The generated tag's attributes, including data-role sankey, are merged onto the
            // output element.
            TagBuilder tagBuilder = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object> { { "data-role", "sankey" } });

            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.MergeAttributes(tagBuilder);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Sankey", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();
            // Maps each client event name to its handler string; entries with no value are
            // skipped, so with only OnNodeClick set the events hold just nodeClick.
            var handlers = new Dictionary<string, string>
            {
                { "linkClick", OnLinkClick }, { "linkEnter", OnLinkEnter }, { "linkLeave", OnLinkLeave },
                { "nodeClick", OnNodeClick }, { "nodeEnter", OnNodeEnter }, { "nodeLeave", OnNodeLeave }
            };

            foreach (var handler in handlers)
            {
                if (handler.Value.HasValue())
                {
                    events[handler.Key] = CreateHandler(handler.Value);
                }
            }
            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            // Data is written only when it yields nodes or links; a data tag with neither adds no
            // data key.
            if (Data != null)
            {
                var data = Data.Serialize();
                if (data.Any())
                {
                    settings["data"] = data;
                }
            }
            // Both flags are written whenever they are set, so an explicit false is passed on.
            if (DisableAutoLayout.HasValue)
            {
                settings["disableAutoLayout"] = DisableAutoLayout;
            }
            if (DisableKeyboardNavigation.HasValue)
            {
                settings["disableKeyboardNavigation"] = DisableKeyboardNavigation;
            }
            // Theme is written as the string given, and only when it passes HasValue.
            if (Theme.HasValue())
            {
                settings["theme"] = Theme;
            }
            return settings;
        }
    }
}
