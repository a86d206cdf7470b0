namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using Microsoft.AspNetCore.Razor.TagHelpers;
    /// <summary>
    /// The tag helper for <see cref="DiagramConnectionHoverSettings"/>.
    /// </summary>
    [HtmlTargetElement("hover", ParentTag = "connection", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    [RestrictChildren("stroke")]
    public class DiagramConnectionHoverSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DiagramConnectionHoverSettingsTagHelper"/> class.
        /// </summary>
        public DiagramConnectionHoverSettingsTagHelper()
           : base()
        {
        }

        /// <summary>
        /// Synchronously executes the <see cref="T:Microsoft.AspNetCore.Razor.TagHelpers.TagHelper"/> with the given <paramref name="context"/> and <paramref name="output"/>.
        /// </summary>
        /// <param name="context">Contains information associated with the current HTML tag.</param>
        /// <param name="output">A stateful HTML element used to generate an HTML tag.</param>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Adds itself to its parent <see cref="T:Microsoft.AspNetCore.Razor.TagHelpers.TagHelper"/>.
        /// </summary>
        /// <param name="context">Contains information associated with the current HTML tag.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The hover settings attach to the enclosing connection tag by its type key. Outside
            // one, they are ignored.
            var tagHelperType = typeof(DiagramConnectionTagHelper);

            if (context.Items.ContainsKey(tagHelperType))
            {
                var tagHelper = context.Items[tagHelperType] as DiagramConnectionTagHelper;

                // Assignment, so a second hover tag in the same connection replaces the first.
                tagHelper.Hover = this;
            }
        }

        /// <summary>
        /// Serializes the <see cref="DiagramConnectionHoverSettingsTagHelper"/> instance.
        /// </summary>
        /// <returns>A dictionary containing the serialized settings.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Sets the hover stroke settings via its tag structure.
        /// </summary>
        [HtmlAttributeNotBound]
        public DiagramConnectionHoverStrokeSettingsTagHelper Stroke { get; set; }

        /// <summary>
        /// Stroke is the only hover setting. Without a stroke child, or with one that has no color,
        /// the result is an empty dictionary.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var serialized = new Dictionary<string, object>();

            if (Stroke != null)
            {
                var stroke = Stroke.Serialize();

                // An empty stroke dictionary is dropped rather than sent as an empty object.
                if (stroke.Any())
                {
                    serialized["stroke"] = stroke;
                }
            }

            return serialized;
        }
    }
}
