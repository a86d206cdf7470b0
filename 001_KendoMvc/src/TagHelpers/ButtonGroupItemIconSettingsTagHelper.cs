/*
 * Captures the icon of a button group item, written as a self-closing icon element inside item,
 * and attaches it to the enclosing ButtonGroupItemTagHelper through that helper's IconSettings
 * property. The link goes through TagHelperContext.Items, keyed by the parent's Type, so the
 * parent must already be stored there when this child is processed. Serialize turns the Name and
 * Variant options into a dictionary with the keys name and variant.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("icon", ParentTag = "item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ButtonGroupItemIconSettingsTagHelper : TagHelperChildBase
    {
        public ButtonGroupItemIconSettingsTagHelper()
        {
        }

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
            var parentType = typeof(ButtonGroupItemTagHelper);
            // If the parent entry is missing, the icon stays unattached and no error is raised.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ButtonGroupItemTagHelper).IconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Configures the name of the [`Font Icon`]({% slug icons_button %}#configure-the-button-icon).
        /// </summary>
        public string Name { get; set; }        

        /// <summary>
        /// Configures the `SVG Icon` as a [`predefined two-color icon`]({% slug icons_button %}#button-svg-icons).
        /// </summary>
        public IconVariant? Variant { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Name?.HasValue() == true)
            {
                result["name"] = Name;
            }      

            // Variant is nullable, so leaving it unset adds no variant key; for example, setting
            // only Name yields a dictionary with a single name entry.
            if (Variant.HasValue)
            {          
                result["variant"] = Variant.Serialize();
            }
                   
            return result;
        }
    }
}
