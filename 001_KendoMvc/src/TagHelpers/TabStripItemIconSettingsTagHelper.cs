using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using System.Collections.Generic;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Defines the &lt;icon /&gt; tag helper.
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "tabstrip-item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class TabStripItemIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TabStripItemIconSettingsTagHelper" /> class.
        /// </summary>
        public TabStripItemIconSettingsTagHelper()
        {
        }

        /// <summary>
        /// Sets the name of the icon.
        /// </summary>
        /// <example>
        /// <code>
        /// <tabstrip-item>
        ///     <icon name="logo-xing" />
        /// </tabstrip-item>
        /// </code>
        /// </example>
        public string Name { get; set; }

        /// <summary>
        /// Sets the variant of the icon.
        /// </summary>
        /// <example>
        /// <code>
        /// <tabstrip-item>
        ///     <icon name="arrow-60-left" variant="outline" />
        /// </tabstrip-item>
        /// </code>
        /// </example>
        public string Variant { get; set; }

        /// <internal />
        public override void Init(TagHelperContext context)
        {
            // Registers this instance in the context before the base initialisation runs.
            AddSelfToContext(context);

            base.Init(context);
        }

        /// <inheritdoc />
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is rendered before the base processing.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The enclosing tabstrip-item instance is looked up under its type as the key in
            // context.Items.
            var parent = typeof(TabStripItemTagHelper);

            // Outside a tabstrip-item there is no entry, so the settings are silently not
            // attached. A second icon element in the same item replaces the first.
            if (context.Items.ContainsKey(parent))
            {
                (context.Items[parent] as TabStripItemTagHelper).IconSettings = this;
            }
        }

        /// <summary>
        /// <internal/> 
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            // Only keys with values are written, so an icon with neither name nor variant
            // serializes to an empty dictionary.
            var jsonObject = new Dictionary<string, object>();

            // With the conditional access, a null Name compares as false and is skipped the same
            // way as an empty one.
            if (Name?.HasValue() == true)
            {
                jsonObject["name"] = Name;
            }

            if (Variant?.HasValue() == true)
            {
                jsonObject["variant"] = Variant;
            }

            return jsonObject;
        }
    }
}
