/*
 * Stores an icon name and variant for an icon element nested inside a tree list column command,
 * and turns them into a settings dictionary. Init registers the helper with the context before the
 * base initialisation runs. AddSelfToParent attaches it to the enclosing command helper. Serialize
 * and SerializeSettings produce the same dictionary.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Represents the &lt;icon&gt; tag helper to configure the <see cref="TreeListColumn.IconSettings" /> option.
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "treelist-column-command", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class TreeListColumnCommandIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// The name of the icon (predefined by KUI and existing in **Telerik.SvgIcons**),
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The icon variant.
        /// </summary>
        public IconVariant? Variant { get; set; }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting the child content first makes any nested tag helpers run before the base
            // processing.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // If no enclosing command helper is stored in the context items, nothing is assigned
            // and the icon settings go unused.
            if (context.Items.ContainsKey(typeof(TreeListColumnCommandTagHelper)))
            {
                (context.Items[typeof(TreeListColumnCommandTagHelper)] as TreeListColumnCommandTagHelper).IconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // The null-conditional check skips a null Name, so the key is added only when HasValue
            // returns true.
            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }

            // Each key is added only when its value is set. For example, a Name with no Variant
            // gives a one-entry dictionary.
            if (Variant.HasValue)
            {
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }
}
