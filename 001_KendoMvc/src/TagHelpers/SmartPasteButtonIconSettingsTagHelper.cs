/*
 * Holds the name and variant of the smart paste button's icon and passes itself to the enclosing
 * button, which calls Serialize while building its own settings. Init registers this helper in the
 * context before base initialization, and ProcessAsync renders child content before base
 * processing. AddSelfToParent stores the helper on the button, which uses it only when its icon
 * attribute is empty and this dictionary is non-empty.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System;

using Kendo.Mvc.UI;

using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Configure the icon of the smartpaste-button widget  
    /// (defines the icon of the widget)
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "kendo-smartpastebutton", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    
    public class SmartPasteButtonIconSettingsTagHelper : TagHelperChildBase
    {
        public SmartPasteButtonIconSettingsTagHelper()
        {
                
        }
        public override void Init(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext context)
        {
            AddSelfToContext(context);
            
            base.Init(context);
        }

        public async override Task ProcessAsync(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext context, Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput output)
        {
            //Get child tag helper elements
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext context)
        {
            // Get the parent (SmartPasteButtonTagHelper) we added in the Init method.
            Type typeofParent = typeof(SmartPasteButtonTagHelper);

            // If no button is registered under its type in context.Items, these settings are never
            // attached and have no effect.
            if (context.Items.ContainsKey(typeofParent))
            {
                (context.Items[typeofParent] as SmartPasteButtonTagHelper).IconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Defines the icon name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Defines the icon variant
        /// </summary>
        public Kendo.Mvc.IconVariant? Variant { get; set; }
        internal Dictionary<string, object> SerializeSettings()
        {
            // Each key is added only when set: Name "gear" with no Variant yields one "name"
            // entry, and with neither set the empty dictionary is skipped by the button.
            Dictionary<string, object> settings = new Dictionary<string, object>();
            
            if (Name.HasValue())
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
