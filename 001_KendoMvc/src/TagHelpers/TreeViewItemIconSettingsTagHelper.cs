using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The TagHelper class which represents the Kendo UI icon settings.
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "treeview-item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class TreeViewItemIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Provides the name of the icon to be rendered.
        /// </summary>
        /// <value>
        /// String
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Customizes the style and color of the icon.
        /// </summary>
        /// <value>
        /// String
        /// </value>
        public string Variant { get; set; }

        /// <summary>
        /// Initialize new instance of the TreeViewItemIconSettingsTagHelper class.
        /// </summary>
        public TreeViewItemIconSettingsTagHelper()
        {
        }

        /// <inheritdoc />
        public override void Init(TagHelperContext context)
        {
            // Registers this instance in the context before base initialization runs.
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <inheritdoc />
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is rendered first so any nested helpers run before this element's own
            // processing.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The icon element is only matched inside a treeview-item, so the enclosing item is
            // looked up by its type key in the shared context items.
            var parentType = typeof(TreeViewItemTagHelper);

            // When no enclosing item registered itself, the settings are silently dropped instead
            // of throwing.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as TreeViewItemTagHelper).IconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            // Null, empty and unset values are left out, so an icon with neither value serializes
            // to an empty dictionary.
            if (Name?.HasValue() == true)
            {
                result["name"] = Name;
            }

            if (Variant?.HasValue() == true)
            {
                result["variant"] = Variant;
            }

            return result;
        }
    }
}
