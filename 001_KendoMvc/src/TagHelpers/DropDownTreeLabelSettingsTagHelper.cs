/*
 * Holds the floating label of a drop-down tree: its text, or a client handler that builds the
 * text, and whether the label floats. It puts itself on the enclosing DropDownTreeTagHelper as its
 * Label. That helper serializes it into its "label" setting and leaves the key out when nothing
 * here was set.
 */
namespace Kendo.Mvc.TagHelpers
{
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI.Fluent;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    /// <summary>
    /// The &lt;label&gt; child of a kendo-dropdowntree: its floating label.
    /// </summary>
    [HtmlTargetElement("label", ParentTag = "kendo-dropdowntree", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DropDownTreeLabelSettingsTagHelper : TagHelperChildBase
    {
        public String Content { get; set; }

        public String ContentHandler { get; set; }

        public Boolean? Floating { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Needs a DropDownTreeTagHelper in context.Items. Without one, the label is ignored.
            var parentTagType = typeof(DropDownTreeTagHelper);

            if (context.Items.ContainsKey(parentTagType))
            {
                ((DropDownTreeTagHelper)context.Items[parentTagType]).Label = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();
            // A handler wins over plain text, so when both content-handler and content are set,
            // "content" holds only the handler. The ?. together with == true also skips a null
            // string.
            if (ContentHandler?.HasValue() == true)
            {
                settings["content"] = CreateHandler(ContentHandler);
            }
            else if (Content?.HasValue() == true)
            {
                settings["content"] = Content;
            }

            // Floating is written whenever it was given, so an explicit false is sent too. Leaving
            // it unset leaves the key out.
            if (Floating.HasValue)
            {
                settings["floating"] = Floating;
            }

            return settings;
        }
    }
}
