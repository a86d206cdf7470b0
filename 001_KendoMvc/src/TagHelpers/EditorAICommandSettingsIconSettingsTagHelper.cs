/*
 * Collects an icon's name and variant from a self-closing icon element inside a command element
 * and attaches itself to the enclosing command tag helper. It finds that helper through the
 * context's Items, keyed by the command helper's type. If no such entry exists, the icon attaches
 * nowhere. Serialize later turns the two values into a dictionary, leaving out any value for which
 * HasValue is false, so an icon with neither value yields an empty dictionary.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Represents the &lt;kendo-editor-aicommand-settings-icon-settings&gt; tag helper.
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "command", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class EditorAICommandSettingsIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Gets or sets the Icon name for this EditorAICommandSettingsIconSettings.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the Icon variant for this EditorAICommandSettingsIconSettings.
        /// </summary>
        public string Variant { get; set; }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is produced before the base class processes this element.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentType = typeof(EditorAISettingsCommandTagHelper);
            // With no command helper registered, the icon is dropped instead of causing an error.
            if (!context.Items.ContainsKey(parentType)) return;

            var parent = context.Items[parentType] as EditorAISettingsCommandTagHelper;
            parent.IconSettings = this;
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            // For example, Name "x" with Variant null gives a dictionary holding only the key
            // name.
            if (Name.HasValue())
            {
                settings["name"] = Name;
            }

            if (Variant.HasValue())
            {
                settings["variant"] = Variant;
            }

            return settings;
        }
    }
}
