/*
 * Captures the icon name and variant from an icon element placed inside file-select-button, and
 * attaches them to the enclosing PromptBoxFileSelectButtonSettingsTagHelper as its IconSettings.
 * The parent is located by type in context.Items. It later reads this object through Serialize and
 * places the result under its icon key when no icon attribute was given.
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
    [HtmlTargetElement("icon", ParentTag = "file-select-button", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public partial class PromptBoxFileSelectButtonIconSettingsTagHelper : TagHelperChildBase
    {
        public PromptBoxFileSelectButtonIconSettingsTagHelper() : base() {}

        public override void Init(TagHelperContext context)
        {
            this.AddSelfToContext(context);

            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Executes any nested tag helpers before the base processing runs.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(PromptBoxFileSelectButtonSettingsTagHelper);

            // With no file-select-button entry in context.Items, the icon settings are simply
            // dropped.
            if (context.Items.ContainsKey(parentType))
            {
                var parent = (context.Items[parentType] as PromptBoxFileSelectButtonSettingsTagHelper);

                parent.IconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public String Name { get; set; }
        public IconVariant? Variant { get; set; }
        /// <summary>
        /// The new modifier hides the base method, so a base-typed call does not reach this one. A
        /// null Name is skipped through the ?. check, and with nothing set the returned dictionary
        /// is empty.
        /// </summary>
        internal new Dictionary<string, object> SerializeSettings() {
            var result = new Dictionary<string, object>();

            if (Name?.HasValue() == true) { result["name"] = Name; }
            if (Variant != null) { result["variant"] = Variant.Serialize(); }
            return result;
        }
    }
}
