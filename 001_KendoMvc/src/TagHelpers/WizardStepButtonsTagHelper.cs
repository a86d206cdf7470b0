/*
 * Collects the wizard-step-button tags of one wizard step and attaches that collection to the
 * enclosing WizardStepTagHelper as its Buttons. RestrictChildren makes Razor reject any other tag
 * helper child inside it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.Extensions.Caching.Memory;

namespace Kendo.Mvc.TagHelpers
{
    ///<summary>Each step of the Wizard can have buttons.</summary>
    [SuppressTagRendering]
    [HtmlTargetElement("wizard-step-buttons", ParentTag = "wizard-step")]
    [RestrictChildren("wizard-step-button")]
    public class WizardStepButtonsTagHelper : TagHelperCollectionBase<WizardStepButtonTagHelper>
    {
        /// <summary>
        /// Each instance hands the base a new empty list to collect buttons into.
        /// </summary>
        public WizardStepButtonsTagHelper() : base(new List<WizardStepButtonTagHelper>()) { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }
        public IList<WizardStepButtonTagHelper> Buttons => InternalRef;
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type tagHelperType = typeof(Kendo.Mvc.TagHelpers.WizardStepTagHelper);

            if (context.Items.ContainsKey(tagHelperType))
            {
                (context.Items[tagHelperType] as Kendo.Mvc.TagHelpers.WizardStepTagHelper).Buttons = this;
            }
        }
    }
}
