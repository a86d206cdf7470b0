/*
 * Handles an accessibility element nested in a connection tag, attaching itself as the
 * Accessibility of the enclosing DiagramConnectionTagHelper. The helper registers in the context
 * on Init, runs its nested content before base processing, and then exposes Role,
 * AriaRoleDescription and AriaLabel through Serialize as a camel-cased dictionary.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("accessibility", ParentTag = "connection")]
    [SuppressTagRendering]
    public class DiagramConnectionAccessibilitySettingsTagHelper : TagHelperChildBase
    {
        public DiagramConnectionAccessibilitySettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is awaited before base processing so that any tag helpers nested
            // inside this element have already run.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentHelperType = typeof(DiagramConnectionTagHelper);

            // With no DiagramConnectionTagHelper stored under its type in context.Items, the
            // assignment is skipped and the settings never reach a parent.
            if (context.Items.ContainsKey(parentHelperType))
            {
                (context.Items[parentHelperType] as DiagramConnectionTagHelper).Accessibility = this;
            }
        }
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        public string Role { get; set; }

        public string AriaRoleDescription { get; set; }

        public string AriaLabel { get; set; }

        /// <summary>
        /// Each string is added only if it is non-null and HasValue() is true. Setting AriaLabel
        /// "Edge" and AriaRoleDescription "link" gives {"ariaRoleDescription": "link", "ariaLabel":
        /// "Edge"}, and Role is left out.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (this.Role?.HasValue() == true)
            {
                result["role"] = this.Role;
            }

            if (this.AriaRoleDescription?.HasValue() == true)
            {
                result["ariaRoleDescription"] = this.AriaRoleDescription;
            }


            if (this.AriaLabel?.HasValue() == true)
            {
                result["ariaLabel"] = this.AriaLabel;
            }


            return result;
        }
    }
}
