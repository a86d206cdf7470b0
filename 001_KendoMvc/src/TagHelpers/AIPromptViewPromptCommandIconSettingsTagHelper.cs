/*
 * Reads the name and variant of an icon from a self-closing icon element inside prompt-command,
 * attaches itself to the enclosing AIPromptViewPromptCommandTagHelper as its IconSettings, and
 * converts the set values into a dictionary. The parent is found in context.Items under its type,
 * and Serialize just forwards to SerializeSettings.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("icon", ParentTag = "prompt-command", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class AIPromptViewPromptCommandIconSettingsTagHelper : TagHelperChildBase
    {
        public AIPromptViewPromptCommandIconSettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is awaited before base processing so that nested tag helpers are run
            // first.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(AIPromptViewPromptCommandTagHelper);
            // When context.Items has no AIPromptViewPromptCommandTagHelper entry, the icon
            // settings are not attached anywhere.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as AIPromptViewPromptCommandTagHelper).IconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize() => SerializeSettings();

        /// <summary>
        /// Name of the icon.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// A setting that indicates the icon's variant.
        /// </summary>
        public IconVariant? Variant { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }

            // The variant key appears only when Variant was assigned; for example, Name "x" with
            // no Variant gives a dictionary holding just "name".
            if (Variant.HasValue)
            {
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }
}
