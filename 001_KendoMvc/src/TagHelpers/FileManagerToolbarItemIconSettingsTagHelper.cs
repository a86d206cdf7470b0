using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Threading.Tasks;
using Kendo.Mvc.UI;
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Icon settings for a FileManager toolbar item.
    /// Use as a child of item: &lt;item&gt;&lt;icon name=&quot;arrow-up&quot; /&gt;&lt;/item&gt;
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class FileManagerToolbarItemIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileManagerToolbarItemIconSettingsTagHelper"/> class.
        /// </summary>
        public FileManagerToolbarItemIconSettingsTagHelper() : base() { }

        /// <inheritdoc />
        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <inheritdoc />
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Rendering the child content first lets nested tag helpers run before this one hands
            // itself to the parent.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent item registers itself in the context items under its own type, so that
            // type is the lookup key.
            var key = typeof(FileManagerToolbarSettingsItemTagHelper);
            // When there is no enclosing item in the context, the icon is silently dropped and
            // nothing is attached.
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as FileManagerToolbarSettingsItemTagHelper).IconSettings = this;
            }
        }

        /// <summary>
        /// Serializes the icon settings for Kendo UI (name, variant).
        /// </summary>
        public Dictionary<string, object> Serialize() => SerializeSettings();

        /// <summary>
        /// The icon name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The icon variant.
        /// </summary>
        public IconVariant? Variant { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

            // A null or valueless name is left out, so the client widget keeps its default and
            // never receives an empty name.
            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }

            // With no variant set, the key is omitted, so an icon with neither value serializes to
            // an empty dictionary.
            if (Variant.HasValue)
            {
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }
}
