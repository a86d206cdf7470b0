namespace Kendo.Mvc.TagHelpers
{
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.Extensions.Caching.Memory;
    using System;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    
    /// <summary>
    /// The Diagram ShapeAccessibilitySettings Tag Helper.
    /// </summary>
    [HtmlTargetElement("accessibility", ParentTag = "shape")]
    [SuppressTagRendering]
    public class DiagramShapeAccessibilitySettingsTagHelper : TagHelperChildBase
    {        
        
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DiagramShapeAccessibilitySettingsTagHelper" /> class.
        /// </summary>
        public DiagramShapeAccessibilitySettingsTagHelper()
        {
        }
        
        /// <summary>
        /// Initializes the <see cref="DiagramShapeAccessibilitySettingsTagHelper" /> instance.
        /// </summary>
        /// <param name="context">The current <see cref="TagHelperContext" /> context.</param>
        public override void Init(TagHelperContext context)
        {
            // The helper is added to the context ahead of base initialization so nested tags can
            // find it by type.
            AddSelfToContext(context);
            
            base.Init(context);
        }

        /// <summary>
        /// Asynchronously executes the <see cref="TagHelper" /> with the given <paramref name="context" /> and <paramref name="output" />.
        /// </summary>
        /// <param name="context">Contains information associated with the current HTML tag.</param>
        /// <param name="output">A stateful HTML element used to generate an HTML tag.</param>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is awaited first so nested helpers run before this one finishes.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);                                           
        }       
        
        /// <summary>
        /// Adds the current configurator to its parent
        /// </summary>
        /// <param name="context">The current context</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramShapeTagHelper);
            
            // The parent shape must already be stored under its type key; without it the
            // accessibility settings are ignored.
            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as DiagramShapeTagHelper).Accessibility = this;
            }
        }
        
        /// <summary>
        /// Serializes the current configurator
        /// </summary>
        /// <returns>A dictionary which represents the serialized configurator</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        
        /// <summary>
        /// Gets or sets the <code>role</code>  property.
        /// </summary>
        public string Role { get; set; }
        
        /// <summary>
        /// Gets or sets the <code>aria-role-description</code> aria-role-description property.
        /// </summary>
        public string AriaRoleDescription { get; set; }
        
        /// <summary>
        /// Gets or sets the <code>ariaLabel</code>  property.
        /// </summary>
        public string AriaLabel { get; set; }        
        
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
            
            // Each string is written only when non-null and HasValue accepts it, so unset
            // attributes produce no key and do not override client defaults.
            if (Role?.HasValue() == true)
            {
                result["role"] = Role;
            }
            if (AriaRoleDescription?.HasValue() == true)
            {
                // The key is camelCase ariaRoleDescription to match the client option name, even
                // though the summary above mentions aria-role-description.
                result["ariaRoleDescription"] = AriaRoleDescription;
            }
            if (AriaLabel?.HasValue() == true)
            {
                result["ariaLabel"] = AriaLabel;
            }            
            
            // The dictionary can be empty; keys appear only for the values that were set.
            return result;
        }
        
        
    }
}
