/*
 * Collects the name and variant of a step's icon from an icon element inside a step element. It
 * attaches them to the enclosing StepperStepTagHelper, which it finds in the shared context items
 * under that type. Serialize later returns only the values that were set.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("icon", ParentTag = "step", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class StepperStepIconSettingsTagHelper : TagHelperChildBase
    {
        public string Name { get; set; }
        public IconVariant? Variant { get; set; }

        public StepperStepIconSettingsTagHelper() {}

        /// <summary>
        /// Registers this helper in the context before base initialisation runs.
        /// </summary>
        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type type = typeof(StepperStepTagHelper);

            // If no step helper is stored under its type, the settings are dropped without error.
            if (context.Items.ContainsKey(type))
            {
                (context.Items[type] as StepperStepTagHelper).IconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
		}

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // A null Name yields null, which is not true, so the key is left out; with neither
            // value set, the dictionary is empty.
            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }
            if (Variant.HasValue)
            {
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }
}
