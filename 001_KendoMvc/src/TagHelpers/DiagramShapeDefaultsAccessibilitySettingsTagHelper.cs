/*
 * Serves the Razor `<accessibility>` element nested inside `<shape-defaults>`, holding three
 * accessibility strings that are set as tag attributes. During Init it registers itself in the
 * shared tag-helper context and, if a `DiagramShapeDefaultsSettingsTagHelper` is already stored
 * there, assigns itself to that parent's Accessibility property. Serialize then turns the set
 * values into a dictionary with camelCase keys.
 */
using System;
using System.Collections.Generic;
using System.Text.Encodings.Web;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.AspNetCore.Html;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("accessibility", ParentTag = "shape-defaults")]
    [SuppressTagRendering]
    public class DiagramShapeDefaultsAccessibilitySettingsTagHelper : TagHelperChildBase
    {

        public DiagramShapeDefaultsAccessibilitySettingsTagHelper() { }


        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting the child content runs any nested tag helpers before the base processing
            // step.
            var content = await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentType = typeof(DiagramShapeDefaultsSettingsTagHelper);

            // The parent is found by its type key in context.Items, so if no shape-defaults helper
            // is registered there, nothing is attached.
            if (context.Items.ContainsKey(parentType))
            {

                var parent = context.Items[parentType] as DiagramShapeDefaultsSettingsTagHelper;
                parent.Accessibility = this;
            }
        }
    
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Role { get; set; }
				public string AriaRoleDescription { get; set; }
				public string AriaLabel { get; set; }

		internal Dictionary<string, object> SerializeSettings()
		{
			Dictionary<string, object> result = new Dictionary<string, object>();
			// Null values and those failing HasValue are left out, so with only Role set to "img"
			// the result is {"role": "img"}, and with none set it is an empty dictionary.
			if (Role?.HasValue() == true)
			{
				result["role"] = Role;
			}
			if (AriaRoleDescription?.HasValue() == true)
			{
				result["ariaRoleDescription"] = AriaRoleDescription;
			}
			if (AriaLabel?.HasValue() == true)
			{
				result["ariaLabel"] = AriaLabel;
			}
			return result;
		}
    }
}
