using System.Collections.Generic;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The FloatingActionButton icon settings TagHelper.
    /// </summary>
    [SuppressTagRendering]
    [HtmlTargetElement("icon", TagStructure = TagStructure.WithoutEndTag, ParentTag="kendo-floatingactionbutton")]
    public class FloatingActionButtonIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="FloatingActionButtonIconSettingsTagHelper"/> class.
        /// </summary>
        public FloatingActionButtonIconSettingsTagHelper() { }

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
            // Awaits the child content so that nested tags run before this helper hands itself to
            // its parent.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var key = typeof(FloatingActionButtonTagHelper);
            // If the icon tag is used outside a floating action button context, nothing is
            // attached and the settings are silently dropped.
            if (context.Items.ContainsKey(key))
            {
                ((FloatingActionButtonTagHelper)context.Items[key]).IconSettings = this;
            }
        }

        /// <summary>
        /// Serializes the <see cref="FloatingActionButtonIconSettingsTagHelper"/> into JSON.
        /// </summary>
        /// <returns>The JSON result.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Gets or sets the name of the FloatingActionButton icon.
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

            // Null and empty names are both left out, so the client widget keeps its own default
            // icon.
            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }
            // The variant is written only when one is set; an unset variant adds no key.
            if (Variant != null)
            {
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }
}
