/*
 * Holds the icon name and variant from a promptbox-action-button-icon element nested in an
 * action-button, and hands them to the enclosing PromptBoxActionButtonSettingsTagHelper. The child
 * finds that parent by type in context.Items and stores itself as the parent's IconSettings. The
 * parent later calls Serialize and uses the resulting dictionary as its icon entry.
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
    [HtmlTargetElement("promptbox-action-button-icon", ParentTag = "action-button", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public partial class PromptBoxActionButtonIconSettingsTagHelper : TagHelperChildBase
    {
        public PromptBoxActionButtonIconSettingsTagHelper() : base() {}

        public override void Init(TagHelperContext context)
        {
            this.AddSelfToContext(context);

            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting the child content makes any nested tag helpers run before the base
            // processing continues.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(PromptBoxActionButtonSettingsTagHelper);

            // If no action-button parent is stored under that type, the element is ignored rather
            // than failing.
            if (context.Items.ContainsKey(parentType))
            {
                var parent = (context.Items[parentType] as PromptBoxActionButtonSettingsTagHelper);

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
        /// Declared with new, so it hides the base method instead of overriding it, and a call
        /// through a TagHelperChildBase reference reaches the base version. The parent reaches this
        /// one through Serialize. A null Name fails the ?. check, and if neither value is set the
        /// dictionary comes back empty.
        /// </summary>
        internal new Dictionary<string, object> SerializeSettings() {
            var result = new Dictionary<string, object>();

            if (Name?.HasValue() == true) { result["name"] = Name; }
            if (Variant != null) { result["variant"] = Variant.Serialize(); }
            return result;
        }
    }
}
