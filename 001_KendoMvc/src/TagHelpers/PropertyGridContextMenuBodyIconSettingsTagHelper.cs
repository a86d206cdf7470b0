using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The Tag Helper analog of <see cref="Kendo.Mvc.UI.PropertyGridContextMenuSettingsBody"/>.
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "context-menu-item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class PropertyGridContextMenuBodyIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Parameterless because this child tag only collects attribute values and renders no
        /// markup of its own.
        /// </summary>
        public PropertyGridContextMenuBodyIconSettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            // Registers itself in the context before base Init so any nested tags can find it.
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is processed before the base call, in the same order as the parent
            // tags use.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent body tag helper stores itself under its own type as the key; outside such
            // a parent the icon is silently ignored.
            var contextKey = typeof(PropertyGridContextMenuSettingsBodyTagHelper);
            if (context.Items.ContainsKey(contextKey))
            {
                (context.Items[contextKey] as PropertyGridContextMenuSettingsBodyTagHelper).IconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Specifies the name of the icon in the current Kendo theme. Supported format is "kendoIconName".
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Determines the icon size. Supported values are: "None" (default), "XSmall", "Small", "Medium", "Large", "XLarge", "XXLarge".
        /// </summary>
        public IconVariant? Variant { get; set; }        

        /// <summary>
        /// Only set values are included, so an icon with neither name nor variant serializes to an
        /// empty dictionary.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Name.HasValue()) { result["name"] = Name; }
            if (Variant.HasValue) { result["variant"] = Variant.Serialize(); }            
            return result;
        }
    }
}
