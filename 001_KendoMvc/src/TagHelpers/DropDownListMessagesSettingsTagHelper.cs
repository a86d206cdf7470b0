/*
 * Turns a messages tag inside a kendo-dropdownlist into the list's messages options. The helper
 * hands itself to the list as Messages, and the list calls Serialize. Serialize forwards to
 * SerializeSettings and returns only the clear and noData keys that have values. An empty result
 * makes the list leave messages out.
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
    /// The &lt;messages&gt; child of a kendo-dropdownlist: the texts it shows.
    /// </summary>
    [HtmlTargetElement("messages", ParentTag = "kendo-dropdownlist", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DropDownListMessagesSettingsTagHelper : TagHelperChildBase
    {
        public String Clear { get; set; }

        public String NoData { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Looks up only DropDownListTagHelper in context.Items. If none is stored, these
            // messages are dropped.
            var parentTagType = typeof(DropDownListTagHelper);

            if (context.Items.ContainsKey(parentTagType))
            {
                ((DropDownListTagHelper)context.Items[parentTagType]).Messages = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();
            // The null-conditional call turns a null into false, so a missing attribute adds
            // nothing. Clear and NoData are independent: setting only no-data gives one key.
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
