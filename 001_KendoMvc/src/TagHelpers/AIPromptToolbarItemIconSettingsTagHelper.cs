using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Routing;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;

using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Configures the icon of the AIPromptToolbarItem.
    /// </summary>
    [Microsoft.AspNetCore.Razor.TagHelpers.HtmlTargetElement("icon", ParentTag = "toolbar-item", TagStructure = Microsoft.AspNetCore.Razor.TagHelpers.TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class AIPromptToolbarItemIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="AIPromptToolbarItemIconSettingsTagHelper" /> class.
        /// </summary>
        public AIPromptToolbarItemIconSettingsTagHelper()
        {
            
        }

        /// <summary>
        /// Executes before child tag helpers.
        /// </summary>
        public override void Init(TagHelperContext context)
        {
            // Registering in the context before base.Init lets nested tag helpers find this
            // instance while they initialize.
            AddSelfToContext(context);

            base.Init(context);
        }

        /// <summary>
        /// Executes before rendering the component.
        /// </summary>
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is awaited before the base processing so that any nested tag helpers
            // have run before this item is finalized.
            await output.GetChildContentAsync();
            
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Executes after child tag helpers.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
		    var parentType = typeof(Kendo.Mvc.TagHelpers.AIPromptToolbarItemTagHelper);
            
            // The icon tag can only attach itself when an enclosing toolbar-item has registered
            // itself in context.Items; without one, these settings are silently dropped.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as Kendo.Mvc.TagHelpers.AIPromptToolbarItemTagHelper).IconSettings = this;
            }
        }

        /// <summary>
        /// Serializes the tag helper to best fit in a view context.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// The name of the font icon.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The style variant of the font icon.
        /// <div class="meta"><strong>Default value:</strong> <code>IconVariant.Outlined</code></div>
        /// </summary>
        public IconVariant? Variant { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            // An empty dictionary is returned when neither value is set.
            var settings = new Dictionary<string, object>();
            // Name is written only when non-null and HasValue() is true, so the browser-side
            // component keeps its own default icon name when none is given.
            if (Name?.HasValue() == true) 
            {
                settings["name"] = Name;
            }

            // Variant is nullable so that an unset value leaves the key out and the component
            // falls back to IconVariant.Outlined instead of sending it explicitly.
            if (Variant.HasValue) 
            {
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }
}
