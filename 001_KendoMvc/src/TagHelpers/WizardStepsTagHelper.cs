/*
 * Gathers the wizard-step tags of a kendo-wizard into a collection, exposed as Steps, and attaches
 * that collection to the enclosing WizardTagHelper. RestrictChildren lets only wizard-step tags
 * appear inside it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.Extensions.Caching.Memory;

namespace Kendo.Mvc.TagHelpers
{
    ///<summary>A container for the individual steps.</summary>
    [SuppressTagRendering]
    [HtmlTargetElement("wizard-steps", ParentTag = "kendo-wizard")]
    [RestrictChildren("wizard-step")]
    public class WizardStepsTagHelper : TagHelperCollectionBase<WizardStepTagHelper>
    {
        public WizardStepsTagHelper() : base(new List<WizardStepTagHelper>()) { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }
        public IList<WizardStepTagHelper> Steps => InternalRef;
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // If no WizardTagHelper is stored in context.Items under its type, the collected steps
            // are not attached anywhere.
            Type tagHelperType = typeof(Kendo.Mvc.TagHelpers.WizardTagHelper);

            if (context.Items.ContainsKey(tagHelperType))
            {
                (context.Items[tagHelperType] as Kendo.Mvc.TagHelpers.WizardTagHelper).Steps = this;
            }
        }
    }
}
