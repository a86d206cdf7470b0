namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Kendo.Mvc.Extensions;

    using Microsoft.AspNetCore.Razor.TagHelpers;
    /// <summary>
    /// The tag helper for <see cref="DiagramConnectionEndCapFillSettings"/>.
    /// </summary>
    [HtmlTargetElement("fill", ParentTag = "end-cap", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DiagramConnectionEndCapFillSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DiagramConnectionEndCapFillSettingsTagHelper"/> class.
        /// </summary>
        public DiagramConnectionEndCapFillSettingsTagHelper()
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
            // The fill attaches to the enclosing end-cap tag by its type key. Outside one, it is
            // ignored.
            var tagHelperType = typeof(DiagramConnectionEndCapSettingsTagHelper);

            if (context.Items.ContainsKey(tagHelperType))
            {
                var tagHelper = context.Items[tagHelperType] as DiagramConnectionEndCapSettingsTagHelper;

                // Assignment, so the last fill tag inside an end-cap is the one used.
                tagHelper.Fill = this;
            }
        }

        /// <summary>
        /// Serializes the <see cref="DiagramConnectionEndCapFillSettingsTagHelper"/> instance.
        /// </summary>
        /// <returns>A dictionary containing the serialized settings.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEndCapFillSettings.Color">Color</see> property.
        /// </summary>
        public string Color
        {
            get;
            set;
        }

        /// <summary>
        /// Only the color is emitted. With Color unset the result is empty and the end cap drops
        /// its fill entry. The end cap's own fill attribute takes precedence over this tag in any
        /// case.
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
