namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The tag helper for <see cref="DiagramConnectionEditableSettings"/>.
    /// </summary>
    [HtmlTargetElement("tools", ParentTag = "editable")]
    [SuppressTagRendering]
    [RestrictChildren("tool")]
    public class DiagramConnectionEditableSettingsToolsTagHelper : TagHelperCollectionBase<DiagramConnectionEditableSettingsToolTagHelper>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DiagramConnectionEditableSettingsToolsTagHelper"/> class.
        /// </summary>
        public DiagramConnectionEditableSettingsToolsTagHelper()
            :
            base(new List<DiagramConnectionEditableSettingsToolTagHelper>())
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
            // The tools tag attaches to the enclosing editable settings tag, found by its type key
            // in context.Items. Without that entry the whole tool list is dropped.
            var tagHelperType = typeof(DiagramConnectionEditableSettingsTagHelper);

            if (context.Items.ContainsKey(tagHelperType))
            {
                var tagHelper = context.Items[tagHelperType] as DiagramConnectionEditableSettingsTagHelper;

                // This is an assignment, not an append. A second tools tag inside the same
                // editable tag replaces the first one and all of its tools.
                tagHelper.Tools = this;
            }
        }

        /// <summary>
        /// Represents the <see cref="DiagramConnectionEditableSettingsToolTagHelper"/> instances used by the <see cref="DiagramConnectionEditableSettingsToolsTagHelper" />.
        /// </summary>
        public IList<DiagramConnectionEditableSettingsToolTagHelper> Tools
        {
            get
            {
                // There is no setter. The list is filled only by child tool tags registering
                // themselves.
                return InternalRef;
            }
        }
    }
}
