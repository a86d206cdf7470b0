/*
 * Binds a self-closing buttongroup-items-badge-icon tag inside a badge tag to an object that holds
 * an icon Name and Variant. It attaches itself as IconSettings of the enclosing
 * ButtonGroupItemBadgeSettingsTagHelper, found in the shared context items by that type. Serialize
 * returns the dictionary from SerializeSettings, which includes each of the two keys only when its
 * value is set.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("buttongroup-items-badge-icon", ParentTag="badge", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ButtonGroupItemBadgeIconSettingsTagHelper : TagHelperChildBase
    {
        
        public ButtonGroupItemBadgeIconSettingsTagHelper()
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
            var parentKey = typeof(ButtonGroupItemBadgeSettingsTagHelper);

            // When no ButtonGroupItemBadgeSettingsTagHelper is in the context items, the
            // assignment is skipped.
            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as ButtonGroupItemBadgeSettingsTagHelper).IconSettings = this;
            }
        }
        
        /// <summary>
        /// This public method returns the same dictionary the internal SerializeSettings builds.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        
        /// <summary>
        /// A name of the Kendo UI icon.
        /// </summary>
        public string Name { get; set; }
        
        /// <summary>
        /// The feature-rich appearance of the icon.
        /// </summary>
        public IconVariant? Variant { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
            
            if(Name?.HasValue() == true) 
            {
                result["name"] = Name;
            }

            if(Variant.HasValue) {
                // With Variant unset and Name empty, neither key is written and an empty
                // dictionary is returned.
                result["variant"] = Variant.Serialize();
            }

            return result;
        }
    }
}
