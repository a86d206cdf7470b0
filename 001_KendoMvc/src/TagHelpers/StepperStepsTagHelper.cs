/*
 * Collects the step children of a stepper and hands the collection to the enclosing
 * StepperTagHelper as its Steps. The steps add themselves to it through Add. The stepper
 * enumerates it when it serializes its settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The steps of a Stepper tag.
    /// </summary>
    [HtmlTargetElement("steps", ParentTag = "kendo-stepper")]
    [RestrictChildren("step")]
    [SuppressTagRendering]
    public class StepperStepsTagHelper : TagHelperCollectionBase<StepperStepTagHelper>
    {
        public StepperStepsTagHelper() : base(new List<StepperStepTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(StepperTagHelper);

            // Without a stepper registered under its type, the collection is not attached and its
            // steps are never serialized.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as StepperTagHelper).Steps = this;
            }
        }

        public IList<StepperStepTagHelper> Items { get => InternalRef; }
    }
}
