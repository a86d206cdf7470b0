/*
 * Maps a self-closing textbox-prefix-options-icon element, nested inside prefix-options, to icon
 * settings that hold a name and a variant. During Init the helper registers itself in the tag
 * helper context. AddSelfToParent then attaches it as IconSettings on the enclosing
 * TextBoxPrefixOptionsSettingsTagHelper found there. Serialize turns whichever values were set
 * into a dictionary.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("textbox-prefix-options-icon", ParentTag = "prefix-options", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class TextBoxPrefixOptionsIconSettingsTagHelper : TagHelperChildBase
    {
        public TextBoxPrefixOptionsIconSettingsTagHelper() : base()
        {
        }

        public string Name { get; set; }

        public IconVariant? Variant { get; set; }
        /// <summary>
        /// The helper adds itself to the context before the base initialisation runs.
        /// </summary>
        public override void Init(TagHelperContext context)
        {
			AddSelfToContext(context);

            base.Init(context);
        }

        /// <summary>
        /// Child content is awaited before the base processing, so any nested helpers run first.
        /// </summary>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The parent is looked up in context.Items using its type as the key; if no such entry
        /// exists, the icon settings are not attached and no error is raised.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(TextBoxPrefixOptionsSettingsTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as TextBoxPrefixOptionsSettingsTagHelper).IconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = SerializeSettings();
            return settings;
        }

        /// <summary>
        /// Only set values are written: with Name "home" and no Variant the result is {"name":
        /// "home"}, and with neither set it is empty; Variant is stored in its serialized form.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();
			

            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }
			
            if (Variant != null)
            {
                settings["variant"] = Variant.Serialize();
            }
			

            return settings;
        }
    }
}
