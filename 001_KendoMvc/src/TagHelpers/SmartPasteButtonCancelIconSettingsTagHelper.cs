using System.Collections.Generic;
using System.Threading.Tasks;
using System;

using Kendo.Mvc.UI;

using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Configure the cancel-icon of the smartpaste-button widget  
    /// (defines the icon displayed when the request is canceled)
    /// </summary>
    [HtmlTargetElement("cancel-icon", ParentTag = "kendo-smartpastebutton", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    
    public class SmartPasteButtonCancelIconSettingsTagHelper : TagHelperChildBase
    {
        public SmartPasteButtonCancelIconSettingsTagHelper()
        {
                
        }
        /// <summary>
        /// Registers this helper in the shared context before the base initialisation runs, so
        /// nested tags processed later can find it by type.
        /// </summary>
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

            // The parent is looked up by its type key in context items; if the tag is not inside a
            // smart paste button, the settings are silently dropped.
            if (context.Items.ContainsKey(typeofParent))
            {
                (context.Items[typeofParent] as SmartPasteButtonTagHelper).CancelIconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Defines the icon name when the request is canceled
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Defines the icon variant when the request is canceled
        /// </summary>
        public Kendo.Mvc.IconVariant? Variant { get; set; }
        /// <summary>
        /// Only values that are set are emitted, so an empty tag yields an empty dictionary. The
        /// button then leaves out "cancelIcon" entirely.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();
            
            // Null or empty names are skipped, so the client keeps its own default icon.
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
