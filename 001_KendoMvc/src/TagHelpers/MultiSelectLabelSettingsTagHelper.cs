/*
 * Collects the label settings of a kendo-multiselect element. Razor fills Content, ContentHandler
 * and Floating from attributes, AddSelfToParent attaches this instance to the enclosing
 * MultiSelectTagHelper, and Serialize turns the values into a settings dictionary.
 */
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;

using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("label", ParentTag = "kendo-multiselect", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class MultiSelectLabelSettingsTagHelper : TagHelperChildBase
    {
        public MultiSelectLabelSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(MultiSelectTagHelper);
            // If no MultiSelectTagHelper is stored in context.Items, the label is not attached
            // anywhere.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as MultiSelectTagHelper).Label = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Content { get; set; }
        public string ContentHandler { get; set; }
        public bool? Floating { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // ContentHandler takes precedence: when both are set, content is the result of
            // CreateHandler and the Content text is ignored.
            if (ContentHandler?.HasValue() == true)
            {
                settings["content"] = CreateHandler(ContentHandler);
            }
            else if (Content?.HasValue() == true)
            {
                settings["content"] = Content;
            }

            // Properties left unset add no key, so a bare label tag produces an empty dictionary.
            if (Floating.HasValue)
            {
                settings["floating"] = Floating;
            }


            return settings;
        }
    }
}
