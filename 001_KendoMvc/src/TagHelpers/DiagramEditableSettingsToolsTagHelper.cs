using System.Collections.Generic;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// &lt;tools&gt; in the diagram's &lt;editable&gt;: the &lt;tool&gt; items of the edit toolbar, in
    /// markup order.
    /// </summary>
    [HtmlTargetElement("tools", ParentTag = "editable")]
    [RestrictChildren("tool")]
    [SuppressTagRendering]
    public class DiagramEditableSettingsToolsTagHelper : TagHelperCollectionBase<DiagramEditableSettingsToolTagHelper>
    {
        public DiagramEditableSettingsToolsTagHelper() : base(new List<DiagramEditableSettingsToolTagHelper>())
        {
        }

        /// <summary>
        /// Runs after the other tag helpers on the same element, and is in the
        /// context items before any of them renders the children.
        /// </summary>
        public override int Order => 1;

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramEditableSettingsTagHelper);
            if (context.Items.ContainsKey(parentKey))
            {
                ((DiagramEditableSettingsTagHelper)context.Items[parentKey]).Tools = this;
            }
        }

        public IList<DiagramEditableSettingsToolTagHelper> Tools
        {
            get { return InternalRef; }
        }
    }
}
