namespace Kendo.Mvc.TagHelpers
{
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.Extensions.Caching.Memory;
    using System;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    
    /// <summary>
    /// The Diagram SelectableFillSettings Tag Helper.
    /// </summary>
    [HtmlTargetElement("fill", ParentTag = "selectable")]
    [SuppressTagRendering]
    public class DiagramSelectableFillSettingsTagHelper : TagHelperChildBase
    {        
        
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DiagramSelectableFillSettingsTagHelper" /> class.
        /// </summary>
        public DiagramSelectableFillSettingsTagHelper()
        {
        }
        
        /// <summary>
        /// Initializes the <see cref="DiagramSelectableFillSettingsTagHelper" /> instance.
        /// </summary>
        /// <param name="context">The current <see cref="TagHelperContext" /> context.</param>
        public override void Init(TagHelperContext context)
        {
            // Registers this helper in the context before the base initialization runs, so child
            // tags see it when they look up their parent.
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
            // Renders the child content first so any nested tag helpers run and attach their
            // settings before the base processing.
            await output.GetChildContentAsync();

            // The tag itself is not emitted because of SuppressTagRendering; only the collected
            // settings matter.
            await base.ProcessAsync(context, output);                                           
        }       
        
        /// <summary>
        /// Adds the current configurator to its parent
        /// </summary>
        /// <param name="context">The current context</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramSelectableSettingsTagHelper);
            
            // When the fill tag is used outside a registered selectable parent, nothing is
            // attached and the values are dropped without error.
            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as DiagramSelectableSettingsTagHelper).Fill = this;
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
        /// Gets or sets the <code>color</code>  property.
        /// </summary>
        public string Color { get; set; }
        
        /// <summary>
        /// Gets or sets the <code>opacity</code>  property.
        /// </summary>
        public double? Opacity { get; set; }        
        
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
            
            // HasValue is reached only for a non-null Color; a null Color leaves the key out
            // instead of throwing.
            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }
            // Zero is a valid opacity and is still written; only an unset value is omitted.
            if (Opacity != null)
            {
                result["opacity"] = Opacity;
            }            
            
            // An empty dictionary is returned when neither property is set, so the client falls
            // back to its own defaults.
            return result;
        }
        
        
    }
}
