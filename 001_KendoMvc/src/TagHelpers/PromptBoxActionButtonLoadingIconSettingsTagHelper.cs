/*
 * Captures the icon name and variant from a promptbox-action-button-loading-icon element inside an
 * action-button and attaches them to the enclosing PromptBoxActionButtonSettingsTagHelper as its
 * LoadingIconSettings. The parent is found by type in context.Items. Its SerializeSettings reads
 * this object through Serialize and writes the result under loadingIcon, but only when the
 * dictionary is not empty.
 */
using Kendo.Mvc;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("promptbox-action-button-loading-icon", ParentTag = "action-button", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public partial class PromptBoxActionButtonLoadingIconSettingsTagHelper : TagHelperChildBase
    {
        public PromptBoxActionButtonLoadingIconSettingsTagHelper() : base() {}

        public override void Init(TagHelperContext context)
        {
            this.AddSelfToContext(context);

            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Nested tag helpers are executed by this await before the base processing continues.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(PromptBoxActionButtonSettingsTagHelper);

            // A missing action-button entry in context.Items means nothing is attached and no
            // error is raised.
            if (context.Items.ContainsKey(parentType))
            {
                var parent = (context.Items[parentType] as PromptBoxActionButtonSettingsTagHelper);

                parent.LoadingIconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public String Name { get; set; }
        public IconVariant? Variant { get; set; }
        /// <summary>
        /// The new modifier hides the base SerializeSettings, so only calls typed as this class
        /// reach it. Keys are added only for values that were set. For example, Variant alone
        /// yields a dictionary with just the variant key, and nothing set yields an empty one.
        /// </summary>
        internal new Dictionary<string, object> SerializeSettings() {
            var result = new Dictionary<string, object>();

            if (Name?.HasValue() == true) { result["name"] = Name; }
            if (Variant != null) { result["variant"] = Variant.Serialize(); }
            return result;
        }
    }
}
