/*
 * Collects the name and variant of the icon a step shows on success, from a success-icon element
 * inside a step element. It stores them as SuccessIconSettings on the enclosing
 * StepperStepTagHelper, taken from the shared context items.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("success-icon", ParentTag = "step", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class StepperStepSuccessIconSettingsTagHelper : TagHelperChildBase
    {
        public string Name { get; set; }
        public IconVariant? Variant { get; set; }

        public StepperStepSuccessIconSettingsTagHelper() {}

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <summary>
        /// Child content is awaited first, so nested helpers run before base processing.
        /// </summary>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type type = typeof(StepperStepTagHelper);

            // This relies on the step helper being stored under its own type; if it is absent,
            // nothing is attached.
            if (context.Items.ContainsKey(type))
            {
                (context.Items[type] as StepperStepTagHelper).SuccessIconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
		}

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }
            // Variant is written only when a value was given, so an unset variant adds no key.
            if (Variant.HasValue)
            {
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }
}
