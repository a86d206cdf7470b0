/*
 * Captures the rendered inner HTML of a wizard-step-content tag as a string and attaches this tag
 * helper to the enclosing WizardStepTagHelper as its Content.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.Extensions.Caching.Memory;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    ///<summary>Content of each Wizard step as inner HTML of this tag.
    ///Do not provide multiple "wizard-step-content" tags per one Step.</summary>
    [SuppressTagRendering]
    [HtmlTargetElement("wizard-step-content", ParentTag = "wizard-step")]
    public class WizardStepContentTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child content is read before the base call, so Content is already filled
            // whenever the base processing runs.
            Content = (await output.GetChildContentAsync()).GetContent();

            await base.ProcessAsync(context, output);
        }
        /// <summary>
        /// Not bound, so a content attribute on the tag cannot overwrite the captured HTML.
        /// </summary>
        [HtmlAttributeNotBound]
        public string Content { get; set; }
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type tagHelperType = typeof(Kendo.Mvc.TagHelpers.WizardStepTagHelper);

            if (context.Items.ContainsKey(tagHelperType))
            {
                (context.Items[tagHelperType] as Kendo.Mvc.TagHelpers.WizardStepTagHelper).Content = this;
            }
        }
    }
}
