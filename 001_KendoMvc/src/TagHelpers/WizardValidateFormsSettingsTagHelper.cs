/*
 * Reads the validate-forms tag inside kendo-wizard into nullable flags and attaches itself to the
 * enclosing WizardTagHelper as its ValidateForms. Serialize returns the dictionary built by
 * SerializeSettings, whose validateOnPrevious entry appears only when that flag was set.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.Extensions.Caching.Memory;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    ///<summary>Configures the validation of the wizard forms.</summary>
    [SuppressTagRendering]
    [HtmlTargetElement("validate-forms", ParentTag = "kendo-wizard", TagStructure = TagStructure.WithoutEndTag)]
    public class WizardValidateFormsSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }
        ///<summary>Gets or sets the Enabled property.</summary>
        public bool? Enabled { get; set; }
        ///<summary>Gets or sets the ValidateOnPrevious property.</summary>
        public bool? ValidateOnPrevious { get; set; }
        ///<summary>
        ///Returns dictionary with the current settings.
        ///</summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        /// <summary>
        /// The parent WizardTagHelper is found in context.Items by its type; without it nothing is
        /// attached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type tagHelperType = typeof(Kendo.Mvc.TagHelpers.WizardTagHelper);

            if (context.Items.ContainsKey(tagHelperType))
            {
                (context.Items[tagHelperType] as Kendo.Mvc.TagHelpers.WizardTagHelper).ValidateForms = this;
            }
        }
        internal Dictionary<string, object> SerializeSettings()
        {
            // Example: ValidateOnPrevious = false gives {"validateOnPrevious": false}, and leaving
            // it unset gives an empty dictionary.
            Dictionary<string, object> settings = new Dictionary<string, object>();
            if (ValidateOnPrevious.HasValue)
            {
                // The key is camel-cased while the property name is Pascal-cased.
                settings["validateOnPrevious"] = ValidateOnPrevious;
            }
            return settings;
        }
    }
}
