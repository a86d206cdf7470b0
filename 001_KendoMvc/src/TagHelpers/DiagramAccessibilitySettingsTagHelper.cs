/*
 * Links an accessibility element nested in a kendo-diagram tag to the enclosing DiagramTagHelper
 * and turns its ARIA-related properties into a settings dictionary. Init registers the helper in
 * the context. ProcessAsync lets nested content run before the base processing. AddSelfToParent
 * stores the helper on the parent's Accessibility property, where Serialize can later read its
 * values.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("accessibility", ParentTag = "kendo-diagram")]
    [SuppressTagRendering]
    public class DiagramAccessibilitySettingsTagHelper : TagHelperChildBase
    {
        public DiagramAccessibilitySettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting the child content first runs any nested tag helpers inside this element
            // before the base processing takes place.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentHelperType = typeof(DiagramTagHelper);

            // The parent is looked up by its type key in context.Items; when no DiagramTagHelper
            // is registered there, this helper is attached to nothing and no error is raised.
            if (context.Items.ContainsKey(parentHelperType))
            {
                (context.Items[parentHelperType] as DiagramTagHelper).Accessibility = this;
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
        /// A key is written only when HasValue() returns true, and a null string fails the
        /// null-conditional check, so an element with no attributes gives an empty dictionary; for
        /// example Role "img" with the rest unset gives just {"role": "img"}.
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
