using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Razor.TagHelpers;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for <see cref="ReasoningTagHelper"/> template to render a SVG icon.
    /// </summary>
    [HtmlTargetElement("svg-icon", ParentTag = "kendo-reasoning", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ReasoningSvgIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReasoningSvgIconSettingsTagHelper"/> class.
        /// </summary>
        public ReasoningSvgIconSettingsTagHelper()
        {
        }
        
        /// <inheritdoc />
        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        /// <inheritdoc />
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Rendering the child content runs any nested tag helpers before this one finishes,
            // although this element produces no markup of its own.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent tag helper is found in the shared context items under its own type as the
            // key.
            var parent = typeof(ReasoningTagHelper);

            // Outside a kendo-reasoning parent nothing is registered, so these icon settings are
            // ignored without an error.
            if (context.Items.ContainsKey(parent))
            {
                (context.Items[parent] as ReasoningTagHelper).SvgIconSettings = this;
            }
        }

        /// <summary>
        /// Serializes the data from this instance of <see cref="ReasoningSvgIconSettingsTagHelper"/> into a Dictionary.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Gets or sets the name of the Kendo UI for jQuery icon to render.
        ///
        /// If the icon is not render try including the stylesheet for the font- or SVG-based icons, or use the <see cref="SVGIconTagHelper"/>.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the variant of the Kendo UI for jQuery icon to render.
        /// </summary>
        public IconVariant? Variant { get; set; }        

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // A null or empty name is left out rather than sent as an empty string.
            if (Name?.HasValue() == true)
            {
                result["name"] = Name;
            }

            // Variant is serialized only when set, so the client default applies otherwise.
            if (Variant.HasValue)
            {
                result["variant"] = Variant.Serialize();
            }

            // The result may be empty; the parent then omits svgIcon entirely.
            return result;
        }
    }
}
