namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Kendo.Mvc.Extensions;

    using Microsoft.AspNetCore.Razor.TagHelpers;
    /// <summary>
    /// The tag helper for <see cref="DiagramConnectionHoverStrokeSettings"/>.
    /// </summary>
    [HtmlTargetElement("stroke", ParentTag = "hover", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DiagramConnectionHoverStrokeSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DiagramConnectionHoverStrokeSettingsTagHelper"/> class.
        /// </summary>
        public DiagramConnectionHoverStrokeSettingsTagHelper()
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
            // The hover stroke attaches to the enclosing hover tag by its type key. The end-cap
            // stroke helper shares the tag name but registers with a different parent.
            var tagHelperType = typeof(DiagramConnectionHoverSettingsTagHelper);

            if (context.Items.ContainsKey(tagHelperType))
            {
                var tagHelper = context.Items[tagHelperType] as DiagramConnectionHoverSettingsTagHelper;

                // Assignment, so the last stroke tag inside a hover tag is the one used.
                tagHelper.Stroke = this;
            }
        }

        /// <summary>
        /// Serializes the <see cref="DiagramConnectionHoverStrokeSettingsTagHelper"/> instance.
        /// </summary>
        /// <returns>A dictionary containing the serialized settings.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionHoverStrokeSettings.Color">Color</see> property.
        /// </summary>
        public string Color
        {
            get;
            set;
        }

        /// <summary>
        /// Only the color is emitted. When Color is unset the result is empty, and the hover tag
        /// then leaves out its "stroke" key.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var serialized = new Dictionary<string, object>();

            if (this.Color.HasValue())
            {
                serialized["color"] = this.Color;
            }

            return serialized;
        }
    }
}
