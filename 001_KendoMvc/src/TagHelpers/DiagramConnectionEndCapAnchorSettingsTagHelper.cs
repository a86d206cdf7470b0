namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Kendo.Mvc.Extensions;

    using Microsoft.AspNetCore.Razor.TagHelpers;
    /// <summary>
    /// The tag helper for <see cref="DiagramConnectionEndCapAnchorSettings"/>.
    /// </summary>
    [HtmlTargetElement("anchor", ParentTag = "end-cap", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DiagramConnectionEndCapAnchorSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DiagramConnectionEndCapAnchorSettingsTagHelper"/> class.
        /// </summary>
        public DiagramConnectionEndCapAnchorSettingsTagHelper()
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
            // The anchor attaches to the enclosing end-cap tag by its type key. Outside one, it is
            // ignored.
            var tagHelperType = typeof(DiagramConnectionEndCapSettingsTagHelper);

            if (context.Items.ContainsKey(tagHelperType))
            {
                var tagHelper = context.Items[tagHelperType] as DiagramConnectionEndCapSettingsTagHelper;

                // Assignment, so a second anchor tag in the same end-cap replaces the first.
                tagHelper.Anchor = this;
            }
        }

        /// <summary>
        /// Serializes the <see cref="DiagramConnectionEndCapAnchorSettingsTagHelper"/> instance.
        /// </summary>
        /// <returns>A dictionary containing the serialized settings.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEndCapAnchorSettings.X">X</see> property.
        /// </summary>
        public double? X
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEndCapAnchorSettings.Y">Y</see> property.
        /// </summary>
        public double? Y
        {
            get;
            set;
        }

        /// <summary>
        /// X and Y are written independently. Setting only one sends a one-coordinate anchor, and
        /// setting neither gives an empty dictionary, which the end cap leaves out. Zero is kept,
        /// because only null is skipped.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var serialized = new Dictionary<string, object>();

            if (this.X.HasValue)
            {
                serialized["x"] = this.X;
            }

            if (this.Y.HasValue)
            {
                serialized["y"] = this.Y;
            }

            return serialized;
        }
    }
}
