/*
 * Collects the clear and noData texts from a self-closing messages tag under kendo-autocomplete or
 * autocomplete-editor and serializes them, omitting any that were not given.
 */
namespace Kendo.Mvc.TagHelpers
{
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI.Fluent;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    [HtmlTargetElement("messages", ParentTag = "kendo-autocomplete", TagStructure = TagStructure.WithoutEndTag)]
    [HtmlTargetElement("messages", ParentTag = "autocomplete-editor", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class AutoCompleteMessagesSettingsTagHelper : TagHelperChildBase
    {
        public String Clear { get; set; }

        public String NoData { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The lookup always uses the AutoCompleteTagHelper type, whichever of the two parent tags
        /// matched. With no such entry in context.Items, the messages are not attached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentTagType = typeof(AutoCompleteTagHelper);

            if (context.Items.ContainsKey(parentTagType))
            {
                ((AutoCompleteTagHelper)context.Items[parentTagType]).Messages = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();
            // A null string skips the key, and a non-null one is written only when HasValue
            // reports true; each key is handled independently.
            if (Clear?.HasValue() == true)
            {
                settings["clear"] = Clear;
            }

            if (NoData?.HasValue() == true)
            {
                settings["noData"] = NoData;
            }

            return settings;
        }
    }
}
