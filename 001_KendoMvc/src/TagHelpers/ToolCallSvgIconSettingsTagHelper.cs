namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;

    /// <summary>
    /// Represents the &lt;kendo:svg-icon /&gt; tag helper.
    /// </summary>
    [HtmlTargetElement("svg-icon", ParentTag = "kendo-toolcall", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ToolCallSvgIconSettingsTagHelper : TagHelperChildBase
    {
        public ToolCallSvgIconSettingsTagHelper()
        {
        }

        /// <summary>
        /// Initializes the <see cref="TagHelper"/>.
        /// </summary>
        /// <param name="context">Contains information associated with the current HTML tag.</param>
        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        /// <summary>
        /// Renders the HTML.
        /// </summary>
        /// <param name="context">Contains information associated with the current HTML tag.</param>
        /// <param name="output">A stateful HTML element used to generate an HTML tag.</param>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is awaited before the base class runs, keeping the order shared by all
            // the nested elements.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Adds this instance to the parent context.
        /// </summary>
        /// <param name="context">The context.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(ToolCallTagHelper);

            // The icon attaches only to an enclosing kendo-toolcall; a later svg-icon element
            // replaces an earlier one.
            if (context.Items.ContainsKey(type))
            {
                var tagHelper = (context.Items[type] as ToolCallTagHelper);

                tagHelper.SvgIconSettings = this;
            }
        }

        /// <summary>
        /// Serializes the current instance.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Gets or sets the icon name.
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the default color variant.
        /// </summary>
        public IconVariant? Variant
        {
            get;
            set;
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            // Only the name and variant that were set are sent. An empty result makes the parent
            // omit "svgIcon", so the client default icon is kept.
            var settings = new Dictionary<string, object>();

            if (Name.HasValue())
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
