/*
 * Reads the name and variant of an icon from a self-closing button-icon element placed inside
 * aiprompt-view, hands itself to the enclosing AIPromptViewTagHelper as its ButtonIconSettings,
 * and later turns whichever values were set into a dictionary. The parent is looked up in
 * context.Items by its type, and Serialize only forwards to SerializeSettings.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("button-icon", ParentTag = "aiprompt-view", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class AIPromptViewButtonIconSettingsTagHelper : TagHelperChildBase
    {
        public AIPromptViewButtonIconSettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting the child content first lets any nested tag helpers run before the base
            // processing.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(AIPromptViewTagHelper);
            // Without a parent entry keyed by AIPromptViewTagHelper, nothing is attached and these
            // settings are dropped.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as AIPromptViewTagHelper).ButtonIconSettings = this;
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

            // A null name, or one that fails HasValue, leaves the key out, so with neither
            // property set the result is an empty dictionary.
            if (Name?.HasValue() == true)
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
