/*
 * Holds the label options of a self-closing <label> placed directly inside <kendo-datetimepicker>
 * and registers itself as the picker's Label through context.Items. SerializeSettings emits
 * "content" and "floating". The content comes either from a handler name passed through
 * CreateHandler or from literal text.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("label", ParentTag = "kendo-datetimepicker", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering()]
    public class DateTimePickerLabelSettingsTagHelper : TagHelperChildBase
    {
        public DateTimePickerLabelSettingsTagHelper()
        {

        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(DateTimePickerTagHelper);

            // Nothing is attached when the picker helper has not stored itself in context.Items
            // keyed by its Type.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as DateTimePickerTagHelper).Label = this;
            }
        }

        /// <summary>
        /// Serializes all the fields and properties represented by the tag helper settings and returns a dictionary containing their name/value pairs.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Content { get; set; }
        public string ContentHandler { get; set; }
        public bool? Floating { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> result = new Dictionary<string, object>();

            // ContentHandler takes precedence over Content. If both are set, "content" holds what
            // CreateHandler returns for the handler name and the literal text is ignored. Content
            // is used only when no handler is given.
            if (ContentHandler?.HasValue() == true)
            {
                result["content"] = CreateHandler(ContentHandler);
            }
            else if (Content?.HasValue() == true)
            {
                result["content"] = Content;
            }
            // Floating is nullable, so an omitted attribute emits no key, while an explicit false
            // is still written as "floating": false.
            if (Floating != null)
            {
                result["floating"] = Floating;
            }
            return result;
        }
    }
}
