using System.Collections.Generic;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The FloatingActionButtonItem icon settings TagHelper.
    /// </summary>
    [SuppressTagRendering]
    [HtmlTargetElement("icon", TagStructure = TagStructure.WithoutEndTag, ParentTag="floatingactionbutton-item")]
    public class FloatingActionButtonItemIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="FloatingActionButtonItemIconSettingsTagHelper"/> class.
        /// </summary>
        public FloatingActionButtonItemIconSettingsTagHelper() { }

        /// <inheritdoc />
        public override void Init(TagHelperContext context)
        {
            // Registers this helper in the context items before the base initialisation runs, so
            // that nested tags processed later can find it.
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <inheritdoc />
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaits the child content so that nested tags are processed before this helper
            // attaches itself to the item.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var key = typeof(FloatingActionButtonItemTagHelper);
            // This attaches to the enclosing item helper; a second icon tag in the same item
            // replaces the first one.
            if (context.Items.ContainsKey(key))
            {
                ((FloatingActionButtonItemTagHelper)context.Items[key]).IconSettings = this;
            }
        }

        /// <summary>
        /// Serializes the <see cref="FloatingActionButtonItemIconSettingsTagHelper"/> into JSON.
        /// </summary>
        /// <returns>The JSON result.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Gets or sets the name of the FloatingActionButtonItem icon.
        /// Accepts an SVG/Font icon class name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Sets inverted logic for font icons.
        /// </summary>
        public IconVariant? Variant { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

            // Null and empty names are both skipped, so an empty attribute never overrides the
            // client default.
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
