/*
 * Holds the icon name and variant from an icon element nested in speech-to-text-button, and
 * attaches them as the IconSettings of the enclosing PromptBoxSpeechToTextButtonSettingsTagHelper.
 * The parent is looked up by type in context.Items. It later calls Serialize and uses the result
 * as its icon entry when no icon attribute is present.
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
    [HtmlTargetElement("icon", ParentTag = "speech-to-text-button", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public partial class PromptBoxSpeechToTextButtonIconSettingsTagHelper : TagHelperChildBase
    {
        public PromptBoxSpeechToTextButtonIconSettingsTagHelper() : base() {}

        public override void Init(TagHelperContext context)
        {
            this.AddSelfToContext(context);

            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Lets nested tag helpers execute before the base processing continues.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(PromptBoxSpeechToTextButtonSettingsTagHelper);

            // With no speech-to-text-button entry in context.Items, the icon settings are
            // discarded without error.
            if (context.Items.ContainsKey(parentType))
            {
                var parent = (context.Items[parentType] as PromptBoxSpeechToTextButtonSettingsTagHelper);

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
        /// Declared with new, so it hides the base method and is reached through Serialize. A null
        /// Name is skipped by the ?. check, and with neither value set the result is empty.
        /// </summary>
        internal new Dictionary<string, object> SerializeSettings() {
            var result = new Dictionary<string, object>();

            if (Name?.HasValue() == true) { result["name"] = Name; }
            if (Variant != null) { result["variant"] = Variant.Serialize(); }
            return result;
        }
    }
}
