/*
 * Reads the stepper tag inside kendo-wizard, which takes no end tag, into three nullable flags and
 * attaches itself to the enclosing WizardTagHelper as its Stepper. Serialize returns only the
 * flags that were set, so unset flags get no key in the output.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.Extensions.Caching.Memory;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    ///<summary>Configures the wizard step indicator.</summary>
    [SuppressTagRendering]
    [HtmlTargetElement("stepper", ParentTag = "kendo-wizard", TagStructure = TagStructure.WithoutEndTag)]
    public class WizardStepperSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }
        ///<summary>Gets or sets the Indicator property.</summary>
        public bool? Indicator { get; set; }
        ///<summary>Gets or sets the Label property.</summary>
        public bool? Label { get; set; }
        ///<summary>Gets or sets the Linear property.</summary>
        public bool? Linear { get; set; }
        ///<summary>
        ///Returns dictionary with the current settings.
        ///</summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        /// <summary>
        /// The parent is looked up in context.Items by its type; if no WizardTagHelper is stored
        /// there, these settings are dropped without an error.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type tagHelperType = typeof(Kendo.Mvc.TagHelpers.WizardTagHelper);

            if (context.Items.ContainsKey(tagHelperType))
            {
                (context.Items[tagHelperType] as Kendo.Mvc.TagHelpers.WizardTagHelper).Stepper = this;
            }
        }
        internal Dictionary<string, object> SerializeSettings()
        {
            // Example: Indicator = false, Label unset and Linear = true yield {"indicator": false,
            // "linear": true}; false is kept because only HasValue is tested.
            Dictionary<string, object> settings = new Dictionary<string, object>();
            if (Indicator.HasValue)
            {
                settings["indicator"] = Indicator;
            }
            if (Label.HasValue)
            {
                settings["label"] = Label;
            }
            if (Linear.HasValue)
            {
                settings["linear"] = Linear;
            }
            // With no attribute set the result is an empty dictionary.
            return settings;
        }
    }
}
